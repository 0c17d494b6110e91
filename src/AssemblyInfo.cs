using System;
using System.Reflection;

public static class AssemblyInfo
{
    public static string GetTitle()
    {
        object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
        if (customAttributes.Length > 0)
        {
            AssemblyTitleAttribute attribute = (AssemblyTitleAttribute) customAttributes[0];
            if (!string.IsNullOrEmpty(attribute.Title))
            {
                return attribute.Title;
            }
        }
        return string.Empty;
    }

    public static string GetVersion() =>
        Assembly.GetCallingAssembly().GetName().Version.ToString();

    public static string GetConfiguration()
    {
        object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyConfigurationAttribute), false);
        if (customAttributes.Length > 0)
        {
            AssemblyConfigurationAttribute attribute = (AssemblyConfigurationAttribute) customAttributes[0];
            if (!string.IsNullOrEmpty(attribute.Configuration))
            {
                return attribute.Configuration;
            }
        }
        return string.Empty;
    }

    public static string GetDescription()
    {
        object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
        if (customAttributes.Length > 0)
        {
            AssemblyDescriptionAttribute attribute = (AssemblyDescriptionAttribute) customAttributes[0];
            if (!string.IsNullOrEmpty(attribute.Description))
            {
                return attribute.Description;
            }
        }
        return string.Empty;
    }

    public static string GetProduct()
    {
        object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
        if (customAttributes.Length > 0)
        {
            AssemblyProductAttribute attribute = (AssemblyProductAttribute) customAttributes[0];
            if (!string.IsNullOrEmpty(attribute.Product))
            {
                return attribute.Product;
            }
        }
        return string.Empty;
    }

    public static string GetCopyright()
    {
        object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
        if (customAttributes.Length > 0)
        {
            AssemblyCopyrightAttribute attribute = (AssemblyCopyrightAttribute) customAttributes[0];
            if (!string.IsNullOrEmpty(attribute.Copyright))
            {
                return attribute.Copyright;
            }
        }
        return string.Empty;
    }

    public static string GetCompany()
    {
        object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
        if (customAttributes.Length > 0)
        {
            AssemblyCompanyAttribute attribute = (AssemblyCompanyAttribute) customAttributes[0];
            if (!string.IsNullOrEmpty(attribute.Company))
            {
                return attribute.Company;
            }
        }
        return string.Empty;
    }
}
