/*
 * Abstract base that points derived application services at the Notice localization resource and
 * this module's object mapper context.
 */
using IxvoLio.Abp.Notice.Localization;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Notice;

/* Inherit your application services from this class.
 */
public abstract class NoticeAppService : ApplicationService
{
    protected NoticeAppService()
    {
        LocalizationResource = typeof(NoticeResource);
        ObjectMapperContext = typeof(NoticeApplicationModule);
    }
}
