// Stand-in for unserved ABP packages; it checks no permissions.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain.Entities.Auditing
{
    public abstract class CreationAuditedAggregateRoot<TKey>
    {
        public TKey Id { get; set; }
        /// <summary>
        /// This stub sets CreationTime to local time when the object is constructed and gives it no
        /// setter, whereas ABP fills it in through auditing when the entity is saved.
        /// </summary>
        public DateTime CreationTime { get; } = DateTime.Now;
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey> : ICollection<TEntity>
    {
        IMapper Mapper { get; }
        Task<IQueryable<TEntity>> GetQueryableAsync();
    }

    public class MemoryRepository<TEntity, TKey>(IMapper mapper) : List<TEntity>, IRepository<TEntity, TKey>
    {
        public IMapper Mapper => mapper;
        public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult(this.AsQueryable());
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context) =>
            context.Services.AddSingleton(typeof(IRepository<,>), typeof(MemoryRepository<,>));
    }
}

namespace Volo.Abp.Application.Dtos
{
    public record PagedResultDto<T>(List<T> Items);
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : AbpModule;

    public class AbpAutoMapperOptions : List<Type>
    {
        /// <summary>
        /// This stub ignores validate, whereas ABP checks the module's mappings when it is true.
        /// </summary>
        public void AddMaps<TModule>(bool validate) => Add(typeof(TModule));
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddSingleton(provider => new MapperConfiguration(
                c => c.AddMaps(provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value)).CreateMapper());
    }
}

namespace Volo.Abp.Application.Services
{
    public interface ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateInput>
    {
        Task<TEntityDto> GetAsync(TKey id);
        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
        Task<TEntityDto> CreateAsync(TCreateInput input);
        Task<TEntityDto> UpdateAsync(TKey id, TCreateInput input);
        Task DeleteAsync(TKey id);
    }

    public abstract class ApplicationService : ITransientDependency
    {
        protected Type LocalizationResource, ObjectMapperContext;
    }

    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateInput>(IRepository<TEntity, TKey> repository)
        : ApplicationService where TEntity : CreationAuditedAggregateRoot<TKey>
    {
        protected IRepository<TEntity, TKey> Repository => repository;
        protected string GetPolicyName, GetListPolicyName, CreatePolicyName, UpdatePolicyName, DeletePolicyName;

        protected abstract Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input);

        /// <summary>
        /// This stub leaves the query unsorted, whereas ABP's default sorts entities that have a
        /// creation time newest first.
        /// </summary>
        protected virtual IQueryable<TEntity> ApplyDefaultSorting(IQueryable<TEntity> query) => query;

        /// <summary>
        /// Single throws InvalidOperationException when no entity has the id, whereas ABP throws
        /// EntityNotFoundException.
        /// </summary>
        TEntity Find(TKey id) => Repository.Single(e => e.Id.Equals(id));

        public Task<TEntityDto> GetAsync(TKey id) => Task.FromResult(Repository.Mapper.Map<TEntityDto>(Find(id)));

        public async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input) =>
            new(Repository.Mapper.Map<List<TEntityDto>>(ApplyDefaultSorting(await CreateFilteredQueryAsync(input))));

        public Task<TEntityDto> CreateAsync(TCreateInput input)
        {
            var entity = Repository.Mapper.Map<TEntity>(input);
            entity.Id = (TKey)(object)Guid.NewGuid();
            Repository.Add(entity);
            return GetAsync(entity.Id);
        }

        public Task<TEntityDto> UpdateAsync(TKey id, TCreateInput input) =>
            GetAsync(Repository.Mapper.Map(input, Find(id)).Id);

        public Task DeleteAsync(TKey id) => Task.FromResult(Repository.Remove(Find(id)));
    }
}
