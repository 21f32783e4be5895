/*
 * An empty class with no members, usable only as a type.
 */
namespace IxvoLio.Abp.Notice.Localization;

public class NoticeResource;
