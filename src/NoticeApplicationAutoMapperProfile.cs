/*
 * AutoMapper profile that maps blog posts and categories to their DTOs and back, plus create or
 * update inputs onto entities.
 */
using AutoMapper;
using IxvoLio.Abp.Notice.BlogPosts;

namespace IxvoLio.Abp.Notice;

public class NoticeApplicationAutoMapperProfile : Profile
{
    public NoticeApplicationAutoMapperProfile()
    {
        CreateMap<BlogPost, BlogPostDto>()
            .ReverseMap();
        // MemberList.Destination makes configuration validation require that every BlogPost member
        // is covered.
        CreateMap<CreateOrUpdateBlogPostDto, BlogPost>(MemberList.Destination);

        CreateMap<BlogPostCategory, BlogPostCategoryDto>()
            .ReverseMap();
        CreateMap<CreateOrUpdateBlogPostCategoryDto, BlogPostCategory>(MemberList.Destination);
    }
}
