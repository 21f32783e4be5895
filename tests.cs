/*
 * Starts the application and resolves both services. It runs create, update, get, filtered list
 * and delete on categories, and then on posts. It also checks the order in which a filtered post
 * list comes back.
 */
#:project src
#:property PublishAot=false
#:package xunit.v3.assert@3.2.2
using IxvoLio.Abp.Notice;
using IxvoLio.Abp.Notice.BlogPosts;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

using var app = AbpApplicationFactory.Create<NoticeApplicationModule>();
app.Initialize();
var posts = app.ServiceProvider.GetRequiredService<IBlogPostAppService>();
var categories = app.ServiceProvider.GetRequiredService<IBlogPostCategoryAppService>();

var news = await categories.CreateAsync(new("News"));
var sport = await categories.CreateAsync(new("Misc"));
await categories.UpdateAsync(sport.Id, new("Sport"));
Assert.Equal("Sport", (await categories.GetAsync(sport.Id)).Name);
// Records compare by value, so the listed DTO equals news; the filter "ew" matches "News" but not
// "Sport".
Assert.Equal([news], (await categories.GetListAsync(new("ew"))).Items);
await categories.DeleteAsync(sport.Id);
await Assert.ThrowsAnyAsync<Exception>(() => categories.GetAsync(sport.Id));

var post = await posts.CreateAsync(new("Draft", null, null));
await posts.UpdateAsync(post.Id, new("Final", null, null));
Assert.Equal("Final", (await posts.GetAsync(post.Id)).Title);
await posts.DeleteAsync(post.Id);

var early = await posts.CreateAsync(new("Hello", news.Id, DateTime.MinValue));
var late = await posts.CreateAsync(new("Hello", null, DateTime.MaxValue));
var older = await posts.CreateAsync(new("Other", news.Id, null));
var newer = await posts.CreateAsync(new("Hello", news.Id, null));
// With a single space as the filter, the test expects all four posts: first the MaxValue post,
// then the MinValue post, then the two undated posts with the later-created one first.
Assert.Equal([late, early, newer, older], (await posts.GetListAsync(new(" ", null))).Items);
Assert.Equal([early, newer], (await posts.GetListAsync(new("ell", news.Id))).Items);
