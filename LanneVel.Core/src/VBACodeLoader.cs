/*
 * Loads VBA source text into a shared VBACodeCache, either from strings or from files on disk, and
 * returns the resulting cached module or project. Every load goes through LoadModuleAsync, which
 * runs the cache's synchronous AddOrUpdateModule on a thread-pool task. The project loaders start
 * one such task per module, wait for all of them, then read the project back from the cache by
 * name. The loader holds no state besides the cache reference, so concurrent loads depend on the
 * cache's concurrent dictionaries and its locks on each project's module list.
 */
namespace LanneVel.Core;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// Loads VBA code for completions
/// Supports both in-memory caching and file-based loading
/// </summary>
public class VBACodeLoader
{
    private readonly VBACodeCache _cache;
    
    public VBACodeLoader(VBACodeCache cache)
    {
        _cache = cache ?? throw new ArgumentNullException(nameof(cache));
    }
    
    /// <summary>
    /// Load VBA code into cache asynchronously for better UI responsiveness
    /// </summary>
    public async Task<VBACodeModule> LoadModuleAsync(string projectName, string moduleName, string sourceCode, 
        VBAModuleType moduleType = VBAModuleType.StandardModule, bool isFromAddin = false)
    {
        // Parsing can take up to the cache's parse timeout, so it runs on the thread pool; an
        // unchanged source hash makes the cache return the existing entry without reparsing.
        return await Task.Run(() => _cache.AddOrUpdateModule(
            projectName, 
            moduleName, 
            sourceCode, 
            moduleType, 
            isFromAddin));
    }
    
    /// <summary>
    /// Load a VBA module from a file path
    /// </summary>
    public async Task<VBACodeModule> LoadModuleFromFileAsync(
        string projectName,
        string filePath,
        VBAModuleType moduleType = VBAModuleType.StandardModule,
        bool isFromAddin = false)
    {
        if (!File.Exists(filePath))
            throw new FileNotFoundException($"VBA file not found: {filePath}");

        var sourceCode = await Task.Run(() => File.ReadAllText(filePath));
        // The module name is the bare file name, so a file such as Utils.bas becomes module
        // "Utils", and files sharing a base name in different subfolders resolve to the same
        // module.
        var moduleName = Path.GetFileNameWithoutExtension(filePath);

        var module = await LoadModuleAsync(projectName, moduleName, sourceCode, moduleType, isFromAddin);
        // FilePath is set only after the module is stored; later reparses in the cache copy
        // FilePath from the previous entry, so it carries forward.
        module.FilePath = filePath;
        return module;
    }
    
    /// <summary>
    /// Load multiple modules for a project
    /// </summary>
    public async Task<VBAProject?> LoadProjectAsync(string projectName, Dictionary<string, string> modules, bool isAddin = false)
    {
        // Select is lazy, so the tasks start when WhenAll enumerates them and the modules parse
        // concurrently. The cache creates the project on the first stored module, taking its
        // add-in flag. With an empty dictionary and no earlier load, GetProject returns null.
        var tasks = modules.Select(kvp => LoadModuleAsync(projectName, kvp.Key, kvp.Value, isFromAddin: isAddin));
        await Task.WhenAll(tasks);
        
        return _cache.GetProject(projectName);
    }
    
    /// <summary>
    /// Load all VBA files from a directory as a project
    /// </summary>
    public async Task<VBAProject?> LoadProjectFromDirectoryAsync(string projectName, string directoryPath, 
        bool isAddin = false, string searchPattern = "*.bas")
    {
        if (!Directory.Exists(directoryPath))
            throw new DirectoryNotFoundException($"Directory not found: {directoryPath}");

        // Searches subdirectories too, and every matching file is loaded into the same project.
        var files = Directory.GetFiles(directoryPath, searchPattern, SearchOption.AllDirectories);
        // One module type applies to all files, chosen from the pattern: "*.cls" makes every file
        // a ClassModule, while a pattern like "*.*" gives Unknown.
        var moduleType = GetModuleTypeFromExtension(searchPattern);
        
        var tasks = files.Select(filePath => LoadModuleFromFileAsync(projectName, filePath, moduleType, isAddin));
        await Task.WhenAll(tasks);
        
        return _cache.GetProject(projectName);
    }
    
    /// <summary>
    /// Load multiple projects from dictionary
    /// </summary>
    public async Task<List<VBAProject>> LoadProjectsAsync(
        Dictionary<string, Dictionary<string, string>> projects, 
        List<string>? addinProjectNames = null)
    {
        var tasks = projects.Select(async kvp => 
        {
            // List.Contains compares names case-sensitively, unlike the cache's project keys,
            // which ignore case.
            var isAddin = addinProjectNames?.Contains(kvp.Key) == true;
            return await LoadProjectAsync(kvp.Key, kvp.Value, isAddin);
        });
        
        return (await Task.WhenAll(tasks)).ToList();
    }
    
    /// <summary>
    /// Reload a module (useful for file watchers or live reloading)
    /// </summary>
    public async Task<VBACodeModule> ReloadModuleIfChangedAsync(string projectName, string moduleName, string newSourceCode)
    {
        // A module seen for the first time is loaded as a non-add-in StandardModule; a changed
        // module keeps its existing type and add-in flag.
        var existingModule = _cache.GetModule(projectName, moduleName);
        if (existingModule == null)
        {
            // Module doesn't exist, load it new
            return await LoadModuleAsync(projectName, moduleName, newSourceCode);
        }
        
        // Check if source code has changed by comparing content
        if (existingModule.SourceCode != newSourceCode)
        {
            // Content has changed, reload
            return await LoadModuleAsync(projectName, moduleName, newSourceCode, 
                existingModule.ModuleType, existingModule.IsFromAddin);
        }
        
        // No change, return existing
        return existingModule;
    }
    
    /// <summary>
    /// Create a sample/demo project for testing
    /// </summary>
    public async Task<VBAProject?> LoadDemoProjectAsync()
    {
        var demoModules = new Dictionary<string, string>
        {
            ["Module1"] = @"
' Demo Standard Module
Public Const MAX_VALUE As Integer = 100

Public Function Calculate(ByVal x As Integer, ByVal y As Integer) As Integer
    Calculate = x + y
End Function

Public Sub ShowMessage(ByVal msg As String)
    MsgBox msg
End Sub
",
            ["ClassHelper"] = @"
' Demo Class Module
Option Explicit

Private m_name As String
Private m_count As Integer

Public Property Get Name() As String
    Name = m_name
End Property

Public Property Let Name(ByVal value As String)
    m_name = value
End Property

Public Function Increment() As Integer
    m_count = m_count + 1
    Increment = m_count
End Function
",
            ["Utilities"] = @"
' Demo Utility Module
Public Function IsEmpty(ByVal text As String) As Boolean
    IsEmpty = (Len(Trim(text)) = 0)
End Function

Public Function FormatDate(ByVal dt As Date) As String
    FormatDate = Format(dt, ""yyyy-mm-dd"")
End Function
"
        };
        
        return await LoadProjectAsync("DemoProject", demoModules, isAddin: false);
    }
    
    private VBAModuleType GetModuleTypeFromExtension(string pattern)
    {
        // For a pattern like "*.CLS", GetExtension yields ".CLS", and lowering it lets it match
        // ".cls".
        var extension = Path.GetExtension(pattern).ToLower();
        return extension switch
        {
            ".bas" => VBAModuleType.StandardModule,
            ".cls" => VBAModuleType.ClassModule,
            ".frm" => VBAModuleType.FormModule,
            _ => VBAModuleType.Unknown
        };
    }
}
