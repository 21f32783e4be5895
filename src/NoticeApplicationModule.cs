/*
 * ABP module for the Notice application layer, which loads after its domain, contracts, DDD
 * application and AutoMapper modules and registers this assembly's AutoMapper profiles.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Notice;

[DependsOn(
    typeof(NoticeDomainModule),
    typeof(NoticeApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule))]
public class NoticeApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<NoticeApplicationModule>();
        // The true argument turns on validation of the added profile mappings.
        Configure<AbpAutoMapperOptions>(options => { options.AddMaps<NoticeApplicationModule>(true); });
    }
}
