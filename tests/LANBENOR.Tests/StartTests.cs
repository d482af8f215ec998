using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Xml.Serialization;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The start and the shell: the menu file against the program's output folder.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Every menu entry names an assembly the build puts in the program's folder (001's output,
        /// where ModuleManager loads CurrentDirectory + AssemlbyFile) and a class that assembly holds
        /// with the (ModuleIdEnum, string) constructor ModuleManager calls; each assembly those need
        /// lies there too, or is part of the .NET Framework. Read from metadata: no type is loaded.
        /// </summary>
        [Fact]
        public void MenuEntries_NameModulesInTheProgramFolder_WithTheModuleConstructor()
        {
            List<MenuModel> menus;
            using (var stream = typeof(MenuManager).Assembly.GetManifestResourceStream("LANBENOR.DataCenter.Configuration.menuConfig.xml"))
            {
                menus = ((MenuManager.MenuList)new XmlSerializer(typeof(MenuManager.MenuList)).Deserialize(stream)).Menus;
            }
            Assert.NotEmpty(menus);

            var programFolder = ProgramFolder();
            var framework = FrameworkAssemblyNames();
            var needed = new Queue<string>();
            foreach (var menu in menus)
            {
                Assert.Equal(menu.EntranceClass, MenuManager.GetMenu((ModuleIdEnum)menu.Id)?.EntranceClass);
                var file = Path.Combine(programFolder, menu.AssemblyFile);
                Assert.True(File.Exists(file), $"menu {menu.Id}: {menu.AssemblyFile} is not in {programFolder}");
                Assert.True(HasModuleConstructor(file, menu.EntranceClass), $"menu {menu.Id}: {menu.EntranceClass} with a (ModuleIdEnum, string) constructor is not in {menu.AssemblyFile}");
                needed.Enqueue(file);
            }

            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            while (needed.Count > 0)
            {
                var file = needed.Dequeue();
                if (!seen.Add(file)) continue;
                foreach (var reference in References(file))
                {
                    if (framework.Contains(reference)) continue;
                    var found = new[] { ".dll", ".exe" }.Select(ext => Path.Combine(programFolder, reference + ext)).FirstOrDefault(File.Exists);
                    Assert.True(found != null, $"{Path.GetFileName(file)} needs {reference}, which is not in {programFolder}");
                    needed.Enqueue(found);
                }
            }
        }

        /// <summary>001's output folder in this build's configuration (the tests run from bin/&lt;configuration&gt;).</summary>
        private static string ProgramFolder()
        {
            var testOutput = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var configuration = testOutput;
            while (configuration.Parent.Name != "bin") configuration = configuration.Parent;
            var root = testOutput;
            while (root != null && !File.Exists(Path.Combine(root.FullName, "LANBENOR.sln"))) root = root.Parent;
            Assert.NotNull(root);
            return Path.Combine(root.FullName, "001_AppLauncher", "bin", configuration.Name);
        }

        /// <summary>The names of the .NET Framework 4.8 assemblies (the reference pack the build uses).</summary>
        private static HashSet<string> FrameworkAssemblyNames()
        {
            var packages = Environment.GetEnvironmentVariable("NUGET_PACKAGES")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".nuget", "packages");
            var pack = Directory.GetDirectories(Path.Combine(packages, "microsoft.netframework.referenceassemblies.net48"))
                .Select(v => Path.Combine(v, "build", ".NETFramework", "v4.8")).First(Directory.Exists);
            return new HashSet<string>(Directory.GetFiles(pack, "*.dll", SearchOption.AllDirectories).Select(Path.GetFileNameWithoutExtension), StringComparer.OrdinalIgnoreCase);
        }

        private static List<string> References(string file)
        {
            using (var pe = new PEReader(File.OpenRead(file)))
            {
                var md = pe.GetMetadataReader();
                return md.AssemblyReferences.Select(h => md.GetString(md.GetAssemblyReference(h).Name)).ToList();
            }
        }

        /// <summary>
        /// The class (matched ignoring case, as ModuleManager's CreateInstance does) has a public
        /// instance constructor taking LANBENOR.Model.ModuleIdEnum and string.
        /// </summary>
        private static bool HasModuleConstructor(string file, string className)
        {
            using (var pe = new PEReader(File.OpenRead(file)))
            {
                var md = pe.GetMetadataReader();
                foreach (var typeHandle in md.TypeDefinitions)
                {
                    var type = md.GetTypeDefinition(typeHandle);
                    var fullName = md.GetString(type.Namespace) + "." + md.GetString(type.Name);
                    if (!string.Equals(fullName, className, StringComparison.OrdinalIgnoreCase)) continue;
                    foreach (var methodHandle in type.GetMethods())
                    {
                        var method = md.GetMethodDefinition(methodHandle);
                        if (md.GetString(method.Name) != ".ctor" || (method.Attributes & System.Reflection.MethodAttributes.Public) == 0) continue;
                        var signature = method.DecodeSignature(new TypeNames(md), null);
                        if (signature.ParameterTypes.SequenceEqual(new[] { "LANBENOR.Model.ModuleIdEnum", "System.String" })) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>Names the types of a signature (namespace.name); only what constructor signatures hold.</summary>
        private sealed class TypeNames : ISignatureTypeProvider<string, object>
        {
            private readonly MetadataReader _md;

            public TypeNames(MetadataReader md) { _md = md; }

            public string GetPrimitiveType(PrimitiveTypeCode typeCode) => "System." + typeCode;
            public string GetTypeFromDefinition(MetadataReader reader, TypeDefinitionHandle handle, byte rawTypeKind)
            {
                var t = reader.GetTypeDefinition(handle);
                return reader.GetString(t.Namespace) + "." + reader.GetString(t.Name);
            }
            public string GetTypeFromReference(MetadataReader reader, TypeReferenceHandle handle, byte rawTypeKind)
            {
                var t = reader.GetTypeReference(handle);
                return reader.GetString(t.Namespace) + "." + reader.GetString(t.Name);
            }
            public string GetTypeFromSpecification(MetadataReader reader, object context, TypeSpecificationHandle handle, byte rawTypeKind) => "?";
            public string GetSZArrayType(string elementType) => elementType + "[]";
            public string GetArrayType(string elementType, ArrayShape shape) => elementType + "[*]";
            public string GetByReferenceType(string elementType) => elementType + "&";
            public string GetPointerType(string elementType) => elementType + "*";
            public string GetGenericInstantiation(string genericType, ImmutableArray<string> typeArguments) => genericType + "<>";
            public string GetGenericMethodParameter(object context, int index) => "!!" + index;
            public string GetGenericTypeParameter(object context, int index) => "!" + index;
            public string GetFunctionPointerType(MethodSignature<string> signature) => "fnptr";
            public string GetModifiedType(string modifier, string unmodifiedType, bool isRequired) => unmodifiedType;
            public string GetPinnedType(string elementType) => elementType;
        }
    }
}
