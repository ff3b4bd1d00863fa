/*
 * Builds one process-wide configuration from appsettings.json plus an optional
 * environment-specific file, once, in the static constructor on first use.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.IO;

namespace Fenratra.Core.Utils
{
    public class AppSettingsUtils
    {
        public static IConfiguration Configuration { get; }
        static AppSettingsUtils()
        {
            IConfigurationBuilder bd = new ConfigurationBuilder().Add(new Microsoft.Extensions.Configuration.Json.JsonConfigurationSource
            {
                Path = "appsettings.json",
                ReloadOnChange = true
            });

            // For example, ASPNETCORE_ENVIRONMENT=Development adds appsettings.Development.json;
            // File.Exists checks that relative path against the current working directory.
            var appSettingsEnv = Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
            var appSettingsEnvFilePath = $"appsettings.{appSettingsEnv}.json";
            if (!string.IsNullOrEmpty(appSettingsEnv) && File.Exists(appSettingsEnvFilePath))
            {
                // Added after the base file, so its keys override matching keys there.
                bd.Add(new Microsoft.Extensions.Configuration.Json.JsonConfigurationSource
                {
                    Path = appSettingsEnvFilePath,
                    ReloadOnChange = true
                });
            }

            Configuration = bd.Build();
        }

        /// <summary>
        /// Read on every access, so with ReloadOnChange an edited ConnectionStrings:Default shows
        /// up without a restart.
        /// </summary>
        public static string DefaultConnectionString { get => Configuration.GetConnectionString("Default"); }
    }
}
