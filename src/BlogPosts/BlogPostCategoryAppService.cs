/*
 * Serves create, read, update, delete and listing of BlogPostCategory entities through ABP's
 * CrudAppService, with a permission name for every operation. List requests are narrowed by an
 * optional name filter in CreateFilteredQueryAsync before the base class sorts and pages them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Notice.BlogPosts;

public class BlogPostCategoryAppService :
    CrudAppService<BlogPostCategory, BlogPostCategoryDto, Guid, BlogPostCategoryListDto, CreateOrUpdateBlogPostCategoryDto>,
    IBlogPostCategoryAppService
{
    public BlogPostCategoryAppService(IRepository<BlogPostCategory, Guid> repository) : base(repository)
    {
        CreatePolicyName = "NoticeManage.BlogPostCategory.Create";
        DeletePolicyName = "NoticeManage.BlogPostCategory.Delete";
        UpdatePolicyName = "NoticeManage.BlogPostCategory.Update";
        // Get and list share the parent permission name, so one grant covers both kinds of read.
        GetListPolicyName = "NoticeManage.BlogPostCategory";
        GetPolicyName = "NoticeManage.BlogPostCategory";
    }

    protected async override Task<IQueryable<BlogPostCategory>> CreateFilteredQueryAsync(BlogPostCategoryListDto input)
    {
        var query = await Repository.GetQueryableAsync().ConfigureAwait(false);
        // A null or blank Filter adds no condition, and every category is returned.
        query = query.WhereIf(!input.Filter.IsNullOrWhiteSpace(),
            p => p.Name.Contains(input.Filter));
        return query;
    }
}
