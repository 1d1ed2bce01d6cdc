using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using Emit = System.Reflection.Emit;
using Penguin.AppCode;
using Penguin.Core.HTTP;
using Penguin.Data;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// Shared fixture of the tests that talk to the stand-in trading server (stubs/server). The server
    /// must already run at the address of App.config (TradingServer; .ci/run starts it on 5080). The
    /// fixture signs in once as the program does (HRSFX001001.LoginProcess: the client's Login request
    /// posted through PIXAPI.WebMethod) and leaves the session where the program keeps it:
    /// PDBase.Instance().SessionId and Login.LoginInstance(). Use it with [Collection(StandInServer.Name)]
    /// and a constructor parameter of this type.
    /// </summary>
    public class StandInServerFixture : IDisposable
    {
        public const string UserId = "penguin01";
        public const string Password = "penguin-pass";

        /// <summary>
        /// After the last test: the pushes in flight reach the main window, the UI thread ends
        /// while the main window is still there (a window's timer, such as an order's result
        /// notice, would otherwise run without it and end the test host), then no more pushes are
        /// handed to a main window, so no push thread is left waiting on the ended UI thread.
        /// </summary>
        public void Dispose()
        {
            // The last one-click result (a 3-second timer that shows its message on the main window) first.
            System.Threading.Thread.Sleep(3500);
            PositionsUi.Stop();
            Penguin.AppCode.Data.Workspace.Parent = null;
        }

        public StandInServerFixture()
        {
            EnsureUserFolder();
            EnsureEntryAssembly();
            // PIXAPI's debug log names its folder after the entry assembly, which a test host lacks.
            PIXAPI.RELEASE_BUILD = true;
            Uri server = new Uri(ProgramConstants.TradingServerUrl);
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    if (!client.ConnectAsync(server.Host, server.Port).Wait(5000))
                    {
                        throw new TimeoutException("no answer within 5 s");
                    }
                }
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(
                    "The stand-in trading server is not reachable at " + ProgramConstants.TradingServerUrl + " (App.config TradingServer). Start it first: " +
                    "dotnet build stubs/server -o /tmp/srv && dotnet /tmp/srv/PenguinServer.dll " + server.Port, e);
            }
            Login = SignIn(UserId, Password);
            if (Login == null)
            {
                throw new InvalidOperationException("The stand-in trading server at " + ProgramConstants.TradingServerUrl + " refused the login of " + UserId + ": " + LastReply.sCode + " " + LastReply.sMessage);
            }
        }

        /// <summary>
        /// The program keeps its files two folders above the application-data folder (the user
        /// profile on Windows); under Mono that is ~/.config, whose grandparent is "/" for root, and
        /// "/" + "\\Penguin" is a path Mono refuses. A temporary AppData/Roaming takes its place.
        /// </summary>
        private static void EnsureUserFolder()
        {
            string roaming = Path.Combine(Path.GetTempPath(), "penguin-tests", "AppData", "Roaming");
            Directory.CreateDirectory(roaming);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", roaming);
        }

        /// <summary>
        /// The program names its folders after the entry assembly and the update check compares its
        /// version, which the test host's domain lacks: running an empty program of the program's
        /// version in this domain makes it the entry assembly (once per domain, before any test).
        /// </summary>
        private static void EnsureEntryAssembly()
        {
            if (Assembly.GetEntryAssembly() != null)
            {
                return;
            }
            string dir = Path.Combine(Path.GetTempPath(), "penguin-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            AssemblyName name = new AssemblyName("PenguinTestHost") { Version = typeof(Penguin.Program).Assembly.GetName().Version };
            Emit.AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, Emit.AssemblyBuilderAccess.Save, dir);
            Emit.ModuleBuilder module = assembly.DefineDynamicModule("PenguinTestHost", "PenguinTestHost.exe");
            Emit.TypeBuilder type = module.DefineType("PenguinTestHost", TypeAttributes.Public | TypeAttributes.Class);
            Emit.MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(int), Type.EmptyTypes);
            Emit.ILGenerator il = main.GetILGenerator();
            il.Emit(Emit.OpCodes.Ldc_I4_0);
            il.Emit(Emit.OpCodes.Ret);
            type.CreateType();
            assembly.SetEntryPoint(main);
            assembly.Save("PenguinTestHost.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "PenguinTestHost.exe"));
        }

        /// <summary>
        /// The signed-in login (also Login.LoginInstance()).
        /// </summary>
        public Login Login { get; private set; }

        /// <summary>
        /// The session id of every later request (also PDBase.Instance().SessionId).
        /// </summary>
        public string SessionId
        {
            get { return PDBase.Instance().SessionId; }
        }

        /// <summary>
        /// The reply to the last SignIn.
        /// </summary>
        public PIXAPIResponse LastReply { get; private set; }

        /// <summary>
        /// Posts the client's Login request and, on success, keeps the session as the program does.
        /// Returns null when the server does not answer the success code.
        /// </summary>
        public Login SignIn(string userId, string password)
        {
            Login login = new Login();
            login.ApiKey = WebAPI.ApiKey;
            login.CompanyId = "SE";
            login.Channel = "0";
            login.Locale = "ja_JP";
            login.AppliVer = "10";
            login.CheckAppliVer = "10";
            login.ReLoginFlag = "0";
            login.LoginInfoDto = new LoginInfo { UserId = userId, Password = password };
            LastReply = new PIXAPI().WebMethod(login.ToJson(true), WebAPI.HTTP_REQUEST + WebAPI.LoginUser);
            if (LastReply.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return null;
            }
            login.ParseJson(LastReply.sRespJson);
            PDBase.Instance().SessionId = login.UserInfoDto.SessionId;
            Login.Copy(login);
            return login;
        }
    }

    [CollectionDefinition(StandInServer.Name)]
    public class StandInServer : ICollectionFixture<StandInServerFixture>
    {
        public const string Name = "stand-in trading server";
    }
}
