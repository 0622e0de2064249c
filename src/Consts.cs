namespace Plugin.Extension
{
    public static class Consts
    {
        // Идентификтор модуля в базе лицензий кода, продукт(плагин)
        public const int PluginLicenseModuleId = 21016318;
    
        // PIN пользователя iiko
        public const string IikoUserPin = "<IIKO_USER_PIN>";
    
        // Документация https://getsentry.github.io/sentry-dotnet/
        public const string SentryDsn = "https://<SENTRY_PUBLIC_KEY>@sentry.braleria.example/49";
    
        // ELK
        public const string ElkUrl = "https://crm4rest.elk.braleria.example";

        // либо любые строковые переменные, такие как v1.0, 1.2.5a, 2021.10.4 или любые другие
        public const string ReleaseVersion = "0.5.6";
        
        // dev, test или prod
        public const string ReleaseType = "dev";
    
        // наименование проекта, латинскими буквами и без пробелов
        public const string ProjectName = "iiko-ixtano";
    
        // укажите plugin
        public const string SourceName = "plugin";
    
        // имя плагина, указанное в файле _plugin.cs в свойстве Name PluginContext
        public const string PluginName = "IxtanoPlugin";
    }
}
