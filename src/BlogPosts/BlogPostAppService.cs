/*
 * Serves create, read, update, delete and paged listing of BlogPost entities through ABP's
 * CrudAppService, which maps entities to BlogPostDto and input DTOs back to entities. List
 * requests go through CreateFilteredQueryAsync and then ApplyDefaultSorting.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Notice.BlogPosts;

public class BlogPostAppService :
    CrudAppService<BlogPost, BlogPostDto, Guid, BlogPostListDto, CreateOrUpdateBlogPostDto>,
    IBlogPostAppService
{
    public BlogPostAppService(IRepository<BlogPost, Guid> repository)
        : base(repository)
    {
        // Policy names are set only for writes; with get and list left unset, the base class
        // checks no permission for reads.
        CreatePolicyName = "NoticeManage.BlogPost.Create";
        DeletePolicyName = "NoticeManage.BlogPost.Delete";
        UpdatePolicyName = "NoticeManage.BlogPost.Update";
    }

    protected async override Task<IQueryable<BlogPost>> CreateFilteredQueryAsync(BlogPostListDto input)
    {
        var query = await Repository.GetQueryableAsync().ConfigureAwait(false);
        // WhereIf adds the predicate only when its condition is true, so a null or blank Filter
        // keeps every title.
        query = query.WhereIf(!input.Filter.IsNullOrWhiteSpace(),
            p => p.Title.Contains(input.Filter));
        query = query.WhereIf(input.CategoryId.HasValue,
            p => p.CategoryId.Equals(input.CategoryId));
        return query;
    }

    protected override IQueryable<BlogPost> ApplyDefaultSorting(IQueryable<BlogPost> query)
    {
        // Newest PublishOn comes first, and posts with equal PublishOn are ordered by newest
        // CreationTime.
        return query.OrderByDescending(p => p.PublishOn)
            .ThenByDescending(p => p.CreationTime);
    }
}
