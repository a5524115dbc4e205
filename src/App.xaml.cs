/*
 * Reads the command-line arguments at startup into static settings on AllConfig: the special mode
 * flag, the start language and the log file paths. It then runs the Prism bootstrapper, which
 * resolves MainWindow through the Unity container and shows it. All arguments are handled before
 * the bootstrapper runs, and the first argument decides how the rest are read.
 */
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Views;
using Microsoft.Practices.Unity;
using Prism.Unity;
using System.Windows;

namespace CameraLogAnalysisAssistTool
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // With no arguments the tool starts in normal mode. When arguments exist but the first
            // one matches no case below, IsSpecialMode is not assigned here and every argument is
            // ignored.
            if (e.Args.Length > 0)
            {
                switch (e.Args[0])
                {
                    // Matches are exact and case-sensitive. After -Admin, the language and paths
                    // are read only if the second argument is -jp or -en. For example, "-Admin -en
                    // a.log b.log" records English and both paths, while "-Admin a.log" sets only
                    // special mode and drops the path.
                    case "-Admin":
                        AllConfig.IsSpecialMode = true;
                        if (e.Args.Length > 1)
                        {
                            if ("-jp" == e.Args[1])
                            {
                                AllConfig.StartLanguage = (int)AllConfig.LANGUAGE_LIST.Japanese;
                                if (e.Args.Length > 2)
                                {
                                    for (var i = 2; i < e.Args.Length; i++)
                                    {
                                        AllConfig.LogFilePathList.Add(e.Args[i]);
                                    }
                                }
                            }
                            else if ("-en" == e.Args[1])
                            {
                                AllConfig.StartLanguage = (int)AllConfig.LANGUAGE_LIST.English;
                                if (e.Args.Length > 2)
                                {
                                    for (var i = 2; i < e.Args.Length; i++)
                                    {
                                        AllConfig.LogFilePathList.Add(e.Args[i]);
                                    }
                                }
                            }
                        }
                        break;
                    // Without -Admin the paths start at index 1, so "-jp a.log" gives Japanese and
                    // one path.
                    case "-jp":
                        AllConfig.StartLanguage = (int)AllConfig.LANGUAGE_LIST.Japanese;
                        if (e.Args.Length > 1)
                        {
                            for (var i = 1; i < e.Args.Length; i++)
                            {
                                AllConfig.LogFilePathList.Add(e.Args[i]);
                            }
                        }
                        break;
                    case "-en":
                        AllConfig.StartLanguage = (int)AllConfig.LANGUAGE_LIST.English;
                        if (e.Args.Length > 1)
                        {
                            for (var i = 1; i < e.Args.Length; i++)
                            {
                                AllConfig.LogFilePathList.Add(e.Args[i]);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                AllConfig.IsSpecialMode = false;
            }

            new Bootstrapper().Run();
        }
    }

    public class Bootstrapper : UnityBootstrapper
    {
        /// <summary>
        /// Shellオブジェクトを作成する。<see cref="UnityBootstrapper.CreateShell()"/>
        /// </summary>
        protected override DependencyObject CreateShell()
        {
            // Resolving through the container lets Unity build MainWindow and supply its
            // constructor dependencies.
            return this.Container.Resolve<MainWindow>();
        }

        /// <summary>
        /// Shellを表示する。<see cref="UnityBootstrapper.InitializeShell()"/>
        /// </summary>
        protected override void InitializeShell()
        {
            Application.Current.MainWindow.Show();
        }
    }
}
