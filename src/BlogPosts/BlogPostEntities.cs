/*
 * Holds the stored post and category entities; a post refers to a category only through an
 * optional Guid.
 */
using Volo.Abp.Domain.Entities.Auditing;

namespace IxvoLio.Abp.Notice.BlogPosts;

public class BlogPost : CreationAuditedAggregateRoot<Guid>
{
    public string Title { get; set; }
    public Guid? CategoryId { get; set; }
    public DateTime? PublishOn { get; set; }
}

public class BlogPostCategory : CreationAuditedAggregateRoot<Guid>
{
    public string Name { get; set; }
}
