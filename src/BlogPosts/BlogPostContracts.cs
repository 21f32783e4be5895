/*
 * Declares the records passed into and out of the blog post and category services, and their two
 * service interfaces. Both interfaces inherit their get, list, create, update and delete calls
 * from ICrudAppService with Guid keys, and one input record serves both create and update.
 */
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Notice.BlogPosts;

public record BlogPostDto(Guid Id, string Title, Guid? CategoryId, DateTime? PublishOn);
public record CreateOrUpdateBlogPostDto(string Title, Guid? CategoryId, DateTime? PublishOn);
public record BlogPostListDto(string Filter, Guid? CategoryId);
public record BlogPostCategoryDto(Guid Id, string Name);
public record CreateOrUpdateBlogPostCategoryDto(string Name);
public record BlogPostCategoryListDto(string Filter);

public interface IBlogPostAppService : ICrudAppService<BlogPostDto, Guid, BlogPostListDto, CreateOrUpdateBlogPostDto>;

public interface IBlogPostCategoryAppService : ICrudAppService<BlogPostCategoryDto, Guid, BlogPostCategoryListDto, CreateOrUpdateBlogPostCategoryDto>;
