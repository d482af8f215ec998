using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Net.Http;
using System.Xml.Serialization;
using HttpServer;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Model.HttpModel.UpdateUserInfo;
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

        /// <summary>
        /// The NLog.config beside the program names the targets the code writes to, and after sign-in
        /// LoggerHelper.UpdateConfig moves a user's files to logs/&lt;user&gt; (the target paths stay paths).
        /// </summary>
        [Fact]
        public void LogTargets_ShipBesideTheProgram_AndMoveToTheUsersFolder()
        {
            var shipped = new NLog.Config.XmlLoggingConfiguration(Path.Combine(ProgramFolder(), "NLog.config"));
            NLog.LogManager.Configuration = shipped;
            try
            {
                LANBENOR.Utility.LoggerHelper.UpdateConfig("13800000001");
                foreach (var name in new[] { "Product", "ProductError", "Socket", "SocketError", "LANBENORUtility" })
                {
                    var target = NLog.LogManager.Configuration.FindTargetByName(name) as NLog.Targets.FileTarget;
                    Assert.NotNull(target);
                    if (name == "LANBENORUtility") continue;
                    var file = ((NLog.Layouts.SimpleLayout)target.FileName).Text;
                    Assert.EndsWith("/logs/13800000001/" + name + ".log", file);
                    Assert.DoesNotContain("'", file);
                }
            }
            finally
            {
                NLog.LogManager.Configuration = null;
            }
        }

        /// <summary>001's output folder in this build's configuration (the tests run from bin/&lt;configuration&gt;).</summary>
        internal static string ProgramFolder()
        {
            var testOutput = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var configuration = testOutput;
            while (configuration.Parent.Name != "bin") configuration = configuration.Parent;
            var root = testOutput;
            while (root != null && !File.Exists(Path.Combine(root.FullName, "LANBENOR.sln"))) root = root.Parent;
            Assert.NotNull(root);
            // The program lies beside the launcher in the folder named for its version (Updater.xml's current_version).
            var installed = Path.Combine(root.FullName, "001_AppLauncher", "bin", configuration.Name);
            var version = System.Xml.Linq.XDocument.Load(Path.Combine(installed, "Updater.xml")).Root.Element("current_version").Value;
            return Path.Combine(installed, version);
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

    /// <summary>
    /// Sign-in against the HTTP stand-in, each request as the client builds it (HttpServerTests'
    /// stand-in: the server list's addresses stay cached, so one stand-in serves every class).
    /// </summary>
    public partial class HttpServerTests
    {
        /// <summary>The password as LoginViewModel sends it: DES, then Base64.</summary>
        internal static string ClientPassword(string typed)
        {
            var buffer = EncryptUtil.EncodeDES(typed);
            return Convert.ToBase64String(buffer, 0, buffer.Length);
        }

        [Fact]
        public void SmsCode_RequestedByTheButton_SignsInOnce()
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var author = DataCenterContext.Get<IHttpAuthorService>();
            Assert.Equal(StandInServer.NoAccountCode, author.SendPhoneVerifyCode("13900000009", string.Empty).code);

            // MsgCodeButton's request, then the confirmation_code grant as HandlerMsgVerifyCodeLogin builds it.
            Assert.True(author.SendPhoneVerifyCode("13800000002", string.Empty).success);
            var code = _http.Server.IssuedCode("13800000002");
            var request = new AuthorReqModel { mobile_num = "13800000002", confirmation_code = code, grant_type = "confirmation_code" };
            var wrong = new AuthorReqModel { mobile_num = "13800000002", confirmation_code = code == "000000" ? "000001" : "000000", grant_type = "confirmation_code" };

            Assert.False(author.Login(wrong).success);
            var signedIn = author.Login(request);
            Assert.True(signedIn.success, signedIn.msg);
            Assert.False(author.Login(request).success);
        }

        [Fact]
        public void QrSignIn_ConfirmsOnlyAfterThePhoneScans_AndTheSavedRefreshTokenIsKept()
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var author = DataCenterContext.Get<IHttpAuthorService>();
            // A saved account with its refresh token, as the login window leaves it.
            var first = author.LoginByUserName("13800000001", ClientPassword("stand-in-pass-1"));
            Assert.True(first.success, first.msg);
            var saved = new LoginInfo { Username = "13800000001", Token = first.data.refresh_token, LastUpdateTime = DateTime.Now };
            LoginHandler.AddOrModify(saved);
            try
            {
                // QRCodeWindow: the client token from the saved account, twice (each window opening).
                Assert.True(DataCenterContext.GetClientAccessToken());
                Assert.True(DataCenterContext.GetClientAccessToken());

                var scanToken = author.GetScanToken(DataCenterContext.CurrentToken.access_token);
                Assert.True(scanToken.success, scanToken.msg);
                var token = scanToken.data.token;
                var pending = author.GetScanAccountId(DataCenterContext.CurrentToken.access_token, token);
                Assert.False(pending.success);
                Assert.Equal(StandInServer.ScanPendingCode, pending.code);
                Assert.False(author.LoginByScan("10002").success);

                // The phone, signed in as the second account, opens the address the QR code carries.
                var phone = author.LoginByUserName("13800000002", ClientPassword("stand-in-pass-2"));
                var qrContent = string.Format("{0}/app/download?scanToken={1}", ServerConfigHandler.Instance.DefaultTServer + "/app/tokendownload", token);
                using (var client = new HttpClient())
                {
                    Assert.Contains("\"success\":true", client.GetStringAsync(qrContent + "&access_token=" + phone.data.access_token).Result);
                }

                var scanned = author.GetScanAccountId(DataCenterContext.CurrentToken.access_token, token);
                Assert.True(scanned.success, scanned.msg);
                Assert.Equal("10002", scanned.data.accountId);
                var signedIn = author.LoginByScan(scanned.data.accountId);
                Assert.True(signedIn.success, signedIn.msg);
            }
            finally
            {
                LoginHandler.Remove(saved);
                DataCenterContext.CurrentToken = null;
            }
        }

        [Fact]
        public void PersonalCentre_PasswordChange_ChecksTheOldOne_AndTheNewOneSignsIn()
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var author = DataCenterContext.Get<IHttpAuthorService>();
            var signedIn = author.LoginByUserName("13800000002", ClientPassword("stand-in-pass-2"));
            Assert.True(signedIn.success, signedIn.msg);
            DataCenterContext.CurrentToken = signedIn.data;
            // PersonalCenter's change (modifyType 2), the passwords DES + Base64 as it sends them.
            UpdateUserInfoReqModel Change(string oldPwd, string newPwd) => new UpdateUserInfoReqModel
            {
                modifyType = 2,
                accountInfo = new LANBENOR.Model.HttpModel.UpdateUserInfo.AccountInfo { password = ClientPassword(newPwd), dupliPassword = ClientPassword(newPwd), oldPassword = ClientPassword(oldPwd) },
            };
            try
            {
                Assert.True(author.getAccountCommonAttr().data.setPassword);
                Assert.False(author.UpdateUserInfo(Change("not-the-password", "changed-pass")).success);
                var changed = author.UpdateUserInfo(Change("stand-in-pass-2", "changed-pass"));
                Assert.True(changed.success, changed.msg);
                Assert.False(author.LoginByUserName("13800000002", ClientPassword("stand-in-pass-2")).success);
                Assert.True(author.LoginByUserName("13800000002", ClientPassword("changed-pass")).success);
            }
            finally
            {
                author.UpdateUserInfo(Change("changed-pass", "stand-in-pass-2"));
                DataCenterContext.CurrentToken = null;
            }
        }

        [Fact]
        public void RiskQuestionnaire_LoadedAndScored_ByTheChosenOptionsPoints()
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var risk = DataCenterContext.Get<IHttpRiskAssessmentService>();
            var loaded = new System.Threading.Tasks.TaskCompletionSource<QuestionList>();
            risk.GetQuestions(q => loaded.TrySetResult(q));
            Assert.True(loaded.Task.Wait(TimeSpan.FromSeconds(10)));
            var paper = loaded.Task.Result;
            Assert.Equal("000000", paper.code);
            Assert.Equal(2, paper.data.subjectList.Count);

            // Question.xaml.cs's paper: every subject with its chosen option ids (here the last of each).
            var req = new CommitRiskPaperReq
            {
                sPaperVersion = paper.data.version,
                iPaperType = 3,
                vAnsItem = paper.data.subjectList.Select(q => new RiskAssessAnsItem
                {
                    iSubjectType = q.subjectType,
                    iTypeOrder = q.typeOrder,
                    iSubjectOrder = q.subjectOrder,
                    lOptionIds = new List<int> { q.optionList.Last().optionId },
                    lAssessDetail = new List<RiskAssessQOption>(),
                }).ToList(),
            };
            var scored = new System.Threading.Tasks.TaskCompletionSource<HttpResponse<CommitRiskPaperRsp>>();
            risk.CommitRiskAssessmentPaper(req, r => scored.TrySetResult(r));
            Assert.True(scored.Task.Wait(TimeSpan.FromSeconds(10)));
            Assert.True(scored.Task.Result.success, scored.Task.Result.msg);
            Assert.Equal(20, scored.Task.Result.content.stRiskDesc.dEvalScore);
            Assert.Equal("积极型", scored.Task.Result.content.stRiskDesc.sRiskType);
        }
    }
}
