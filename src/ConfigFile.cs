using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Drawing;
using System.CodeDom.Compiler;

/// <summary>
/// Very simple INI-file parser.
/// </summary>
public sealed class ConfigFile
{
	/// <summary>
	/// The path to the <see cref="ConfigFile"/>'s INI-file.
	/// </summary>
	string path = string.Empty;
	
	/// <summary>
	/// A dictionary containing each key/value pair in the config section of the INI-file.
	/// </summary>
	Dictionary<string, string> configSection = new Dictionary<string, string>();
	
	/// <summary>
	/// A dictionary containing each key/value pair in the custom section of the INI-file.
	/// </summary>
	Dictionary<string, string> customSection = new Dictionary<string, string>();
	
	/// <summary>
	/// Initialises a new instance of the <see cref="ConfigFile"/> class.
	/// </summary>
	/// <param name="filepath">The file path to an INI-file.</param>
	public ConfigFile(string filepath)
	{
		if (File.Exists(filepath))
		{
			path = filepath;
			
			// read the ini file
			string[] currentLine = new string[2];
			string line = string.Empty;
			using (StreamReader sr = new StreamReader(path))
			while (!sr.EndOfStream)
			{
				line = sr.ReadLine().Trim();
				if(!string.IsNullOrEmpty(line) && !line.StartsWith(@";", StringComparison.CurrentCulture) && !line.StartsWith(@"[", StringComparison.CurrentCulture))
				{
					currentLine = line.Split(new char[]{ '=' }, 2);
					if (!configSection.ContainsKey(currentLine[0].ToLower()) && currentLine.Length == 2) {
						configSection.Add(currentLine[0].ToLower(), currentLine[1]);
					}
				}
				else if (line.StartsWith(@"[", StringComparison.CurrentCulture))
				{
					// hit the custom config section
					currentLine = line.Substring(1).Trim().Split(new char[]{ '=' }, 2, StringSplitOptions.RemoveEmptyEntries);
	                if (!customSection.ContainsKey(currentLine[0].ToLower()) && currentLine.Length == 2) {
	                    customSection.Add(currentLine[0].ToLower(), currentLine[1]);
	                }
				}
			}
		}
		else
		{
			throw new FileNotFoundException(@"The specified INI file could not be found.");
		}
	}
	
	/// <summary>
	/// Provides accessor to the private <see cref="configSection"/> field.
	/// </summary>
	/// <value>
	/// An instance member for accessing the private <see cref="configSection"/> field.
	/// </value>
	Dictionary<System.String,System.String> ConfigSection {
		get {
			return this.configSection;
		}
	}
	
	
	/// <summary>
	/// Provides accessor to the private <see cref="customSection"/> field.
	/// </summary>
	/// <value>
	/// An instance member for accessing the private <see cref="customSection"/> field.
	/// </value>
	Dictionary<System.String,System.String> CustomSection {
		get {
			return this.customSection;
		}
	}
	
	
	/// <summary>
	/// Adds the specified value to the private <see cref="customSection"/> dictionary if it does not already exist.
	/// </summary>
	/// <param name="key">The key to add.</param>
	/// <param name="value">The value to add.</param>
	void AddToCustomSection(string key, string value){
	    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)){
	        if(!customSection.ContainsKey(key.ToLower())) {
				customSection.Add(key.ToLower(), value); 
	        }
	    }
	}
	
	
	/// <summary>
	/// Replaces the specified value in the private <see cref="customSection"/> dictionary if it exists.
	/// </summary>
	/// <param name="key">The key to replace.</param>
	/// <param name="value">The value to replace.</param>
	void ReplaceInCustomSection(string key, string value){
	    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)){
	        if(customSection.ContainsKey(key.ToLower())) {
	            customSection[key.ToLower()] = value; 
	        }
	    }
	}
	
	
	/// <summary>
	/// Iterates the specified <see cref="ConfigFile" /> using the specified <paramref name="remove" /> argument. Adds any missing values and removes any superfluous ones, optionally.
	/// Designed for parsing version config files.
	/// </summary>
	/// <param name="source">The <see cref="ConfigFile" /> that is to be iterated.</param>
	/// <param name="remove">Remove the <see cref="configSection" /> superflous values?. Useful for version config files.</param>
	public void MergeFrom(ConfigFile source, bool remove){
		foreach(string sectionKey in source.ConfigSection.Keys){
		    // the key doesn't exist, handle it.
		    if(!ConfigSection.ContainsKey(sectionKey)){
		        AddEntry(sectionKey, source.GetValue(sectionKey));
		    }
		}
		
		if (remove){
			string[] configSectionKeys = new string[ConfigSection.Count];
			
			// copy the keys
			ConfigSection.Keys.CopyTo(configSectionKeys, 0);
		
			// now remove any extraneous entries
			foreach (string key in configSectionKeys)
			{
				// the key isn't in this INI file
				if (!source.ConfigSection.ContainsKey(key))
				{
					RemoveEntry(key);
				}
			}
		}
		
		foreach(string customSectionKey in source.CustomSection.Keys){
		    // the key doesn't exist, handle it.
		    if(!CustomSection.ContainsKey(customSectionKey)){
		        AddToCustomSection(customSectionKey, source.GetDisabledValue(customSectionKey));
		    } else { // the key exists...
                    ReplaceInCustomSection(customSectionKey, source.GetDisabledValue(customSectionKey));
		    }
		}
		
		if (remove){
			string[] customSectionKeys = new string[CustomSection.Count];
			
			// copy the keys
			CustomSection.Keys.CopyTo(customSectionKeys, 0);
		
			// now remove any extraneous entries
			foreach (string key in customSectionKeys)
			{
				// the key isn't in this INI file
				if (!source.CustomSection.ContainsKey(key))
				{
					RemoveDisabledEntry(key);
				}
			}
		}
		
		Save();
	}
	
	
	/// <summary>
	/// Retrieves a value from the private <see cref="configSection"/> dictionary for the specified key, if it exists.
	/// </summary>
	/// <param name="key">The key to get the value for.</param>
	/// <returns>The corresponding value.</returns>
	public string GetValue(string key){
		if (!string.IsNullOrEmpty(key)){
			if (configSection.ContainsKey(key.ToLower())){
				return configSection[key.ToLower()];
			}
		}
		
		return string.Empty;
	}
	
	
	/// <summary>
	/// Updates the specified value in the private <see cref="configSection"/> dictionary using the specified key, if it exists.
	/// </summary>
	/// <param name="key">The key to update.</param>
	/// <param name="value">The updated value.</param>
	public void SetValue(string key, string value){
		if (!string.IsNullOrEmpty(key)){
			if (ConfigSection.ContainsKey(key.ToLower())){
				ConfigSection[key.ToLower()] = value;
			}
		}
	}
	
	
	/// <summary>
	/// Retrieves a value from the private <see cref="customSection"/> dictionary for the specified key, if it exists.
	/// </summary>
	/// <param name="key">The key to get the value for.</param>
	/// <returns>The corresponding value.</returns>
	public string GetDisabledValue(string key){
		if (!string.IsNullOrEmpty(key)){
			if (customSection.ContainsKey(key.ToLower())){
				return customSection[key.ToLower()];
			}
		}
		
		return string.Empty;
	}
	
	
	/// <summary>
	/// Removes a key from the private <see cref="customSection"/> dictionary if the specified key exists.
	/// </summary>
	/// <param name="key">The key to remove.</param>
	public void RemoveDisabledEntry(string key){
		if (!string.IsNullOrEmpty(key)){
			if (customSection.ContainsKey(key.ToLower())){
				customSection.Remove(key.ToLower());
			}
		}
	}
	
	
	public void RemoveEntry(string key){
		if (!string.IsNullOrEmpty(key)){
			if (configSection.ContainsKey(key.ToLower())){
				configSection.Remove(key.ToLower());
			}
		}
	}
	
	
	public void AddEntry(string key, string value){
		if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)){
			if(!configSection.ContainsKey(key.ToLower())){
				configSection.Add(key.ToLower(), value);
			}
		}
	}
	
	public void Save()
	{
	    // save the modified ini file
		StreamWriter sw = new StreamWriter(path);
		foreach(string key in this.CustomSection.Keys){
		    sw.WriteLine(@"[" + key + @"=" + CustomSection[key]);
		}
		
		foreach (string key in ConfigSection.Keys)
		{
			sw.WriteLine(key + @"=" + ConfigSection[key]);
		}
	    sw.Flush();
		sw.Close();
	}
}


[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed class Resources
{
	
	static ResourceManager resourceMan;
	
	static CultureInfo resourceCulture;
	
	internal Resources()
	{
	}
	
	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			ResourceManager temp = new ResourceManager("FM11Additions.Resources", typeof(Resources).Assembly);
			resourceMan = temp;
		}
		return resourceMan;
	}
	
	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}
	
	internal static void SetResourceCulture(CultureInfo value)
	{
		resourceCulture = value;
	}
	
	internal static Bitmap GetAutumnLeaf1()
	{
		object obj = GetResourceManager().GetObject("AutumnLeaf1", resourceCulture);
		return (Bitmap)obj;
	}
	
	internal static Icon GetIcon()
	{
		object obj = GetResourceManager().GetObject("FM11TrayIcon", resourceCulture);
		return (Icon)obj;
	}
	
	internal static Bitmap GetNewUpdates()
	{
		object obj = GetResourceManager().GetObject("NewUpdates", resourceCulture);
		return (Bitmap)obj;
	}
	
	internal static Bitmap GetNoNewUpdates()
	{
		object obj = GetResourceManager().GetObject("NoNewUpdates", resourceCulture);
		return (Bitmap)obj;
	}
}
