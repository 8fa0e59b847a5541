/*
 * Wires the mail service into dependency injection. Validation runs first, so a missing settings
 * section throws before anything is registered. Then the section is bound as options, the HTTP
 * client factory is added, and the service is registered as transient.
 */
using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using RabbitMailHelper.Interface;
using RabbitMailHelper.Model;
using RabbitMailHelper.Service;

namespace RabbitMailHelper.DI
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddRabbitMailService(this IServiceCollection services, IConfiguration configuration)
        {
            ValidateRabbitMailSettings(configuration);

            services.Configure<RabbitMailSettings>(configuration.GetSection("RabbitMailSettings"));
            services.AddHttpClient();
            services.AddTransient<IRabbitMailService, RabbitMailService>();

            return services;
        }

        private static void ValidateRabbitMailSettings(IConfiguration configuration)
        {
            // Binding returns null when the section has no values, so an absent or empty section
            // fails here.
            if (configuration.GetSection("RabbitMailSettings").Get<RabbitMailSettings>() == null)
                throw new Exception("RabbitMailSettings section is missing in the configuration.");

        }
    }
}
