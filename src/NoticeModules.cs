/*
 * Declares two module classes that add no configuration of their own.
 */
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Notice;

public class NoticeDomainModule : AbpModule;

public class NoticeApplicationContractsModule : AbpModule;
