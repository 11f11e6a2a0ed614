using System;

namespace ClassLibraryBase
{
    /// <summary>
    /// The database a project works with.
    /// </summary>
    public enum ProjectDataBase
    {
        None
    }

    /// <summary>
    /// Registers the running project: its company and project names place the project's folders
    /// (see DirectoryFunc).
    /// </summary>
    public static class RegistryLibrary
    {
        public static string CompanyName { get; private set; } = string.Empty;
        public static string ProjectName { get; private set; } = string.Empty;

        public static void RegisterProject(string CompanyName, string ProjectName, ProjectDataBase DataBase, string[] Args)
        {
            RegistryLibrary.CompanyName = CompanyName;
            RegistryLibrary.ProjectName = ProjectName;
        }
    }
}
