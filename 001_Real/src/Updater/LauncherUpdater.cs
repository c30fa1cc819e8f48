/*
 * Checks whether the running launcher matches a hash published at a remote URL and, if it doesn't,
 * downloads a replacement, verifies it, swaps it in and restarts. IsUpToDateAsync is the entry
 * point. A marker file in the application directory is written before an update and consumed on
 * the next call, so a freshly restarted launcher skips one check instead of looping.
 * FetchServerHashAsync returns the remote text, or null on any failure, and ComputeFileHash
 * produces the lowercase SHA-256 hex text that both comparisons use. Every error path in the check
 * returns true, so failures let the launcher carry on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;

namespace Updater
{
    internal static class LauncherUpdater
    {
        #region 字段
        
        // 配置地址
        private static readonly string VersionFileUrl = UpdateConfig.BaseUrl + Strings.StringTable.GetString20();
        /// <summary>
        /// Appends the same table string that DownloadAndReplaceAsync uses as the local launcher
        /// file name.
        /// </summary>
        private static readonly string LauncherFileUrl = UpdateConfig.LauncherUrl + Strings.StringTable.GetString21();
        /// <summary>
        /// When this file exists, an update was just started by a previous run.
        /// </summary>
        private static readonly string CacheFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Strings.StringTable.GetString22());

        #endregion

        #region 公共方法 - 调用入口

        /// <summary>
        /// 启动器自更新检测
        /// </summary>
        public static async Task<bool> IsUpToDateAsync()
        {
            try
            {
                // 检查是否刚刚重启过
                if (File.Exists(CacheFilePath))
                {
                    // The marker is consumed here. If deleting it fails, every later call returns
                    // true without checking the hash.
                    try { File.Delete(CacheFilePath); } catch { }
                    return true;
                }

                // 获取远程哈希
                var serverHash = await FetchServerHashAsync();
                // Null or blank remote text, for example after a network failure, counts as up to
                // date.
                if (string.IsNullOrWhiteSpace(serverHash))
                {
                    return true;
                }

                // 计算本地哈希
                var localHash = ComputeFileHash(Assembly.GetExecutingAssembly().Location);

                // 比对
                if (!string.Equals(serverHash.Trim(), localHash, StringComparison.OrdinalIgnoreCase))
                {
                    // 写入缓存标记防止死循环
                    try {
                        // Written before the download, so the restarted process sees it and skips
                        // the check. If writing it fails, the restarted process checks again.
                        File.WriteAllText(CacheFilePath, DateTime.Now.ToString());
                    } catch { }

                    // 弹窗提示并执行更新
                    MessageBox.Show(Strings.StringTable.GetString45(), Strings.StringTable.GetString46(), MessageBoxButton.OK, MessageBoxImage.Hand);
                    // After a successful swap this shuts the application down; after a failure it
                    // shows an error. Either way the caller gets false.
                    await DownloadAndReplaceAsync();
                    return false; // 中断流程
                }

                return true; // 无需更新
            }
            catch
            {
                // Any exception, such as an unreadable local file, also lets the launcher
                // continue.
                return true;
            }
        }

        /// <summary>
        /// 获取当前启动器的 SHA256
        /// </summary>
        public static string GetExecutingFileHash()
        {
            // Uses the same hex format as the update comparison.
            return ComputeFileHash(Assembly.GetExecutingAssembly().Location);
        }

        #endregion

        #region 内部方法 - 下载与替换

        private static async Task DownloadAndReplaceAsync()
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            string mainFile = Path.Combine(basePath, Strings.StringTable.GetString21());
            string tempDownloadFile = Path.Combine(basePath, Strings.StringTable.GetString41());
            string oldBackupFile = Path.Combine(basePath, Strings.StringTable.GetString42());

            try
            {
                using (var client = new WebClient())
                {
                    client.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                    // The download goes to a temporary file, so the current launcher stays
                    // untouched until the hash is verified.
                    await client.DownloadFileTaskAsync(LauncherFileUrl, tempDownloadFile);
                }

                // 校验下载文件哈希
                var expectedHash = await FetchServerHashAsync();
                if (string.IsNullOrWhiteSpace(expectedHash) ||
                    !string.Equals(expectedHash.Trim(), ComputeFileHash(tempDownloadFile), StringComparison.OrdinalIgnoreCase))
                {
                    try { File.Delete(tempDownloadFile); } catch { }
                    // Caught below and shown in the error message box.
                    throw new InvalidDataException();
                }

                // 备份
                if (File.Exists(oldBackupFile)) File.Delete(oldBackupFile);
                // The current launcher is moved aside, so the previous version is kept as a
                // backup.
                File.Move(mainFile, oldBackupFile);

                // 替换
                File.Copy(tempDownloadFile, mainFile, true);
                File.Delete(tempDownloadFile);

                // 重启
                ProcessStartInfo startInfo = new ProcessStartInfo()
                {
                    FileName = mainFile,
                    Arguments = Strings.StringTable.GetString43(),
                    UseShellExecute = true
                };
                // The new process starts before this one exits and finds the marker written
                // earlier.
                Process.Start(startInfo);

                // 关闭当前
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // Invoke runs Shutdown on the UI thread, because the await continuation may
                    // run elsewhere.
                    Application.Current.Shutdown();
                });
            }
            catch (Exception ex)
            {
                // The exception message is appended to the table text.
                MessageBox.Show(Strings.StringTable.GetString44() + ex.Message, Strings.StringTable.GetString8(), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private static async Task<string> FetchServerHashAsync()
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    client.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                    
                    var content = await client.DownloadStringTaskAsync(VersionFileUrl);
                    return content;
                }
            }
            catch
            {
                // Null is the failure signal; both callers test for blank text.
                return null;
            }
        }

        private static string ComputeFileHash(string filePath)
        {
            using (var sha256 = SHA256.Create())
            {
                using (var stream = File.OpenRead(filePath))
                {
                    // BitConverter gives uppercase hex pairs with separators. The Replace with two
                    // table strings and ToLowerInvariant normalise that text, and the comparisons
                    // also ignore case.
                    return BitConverter.ToString(sha256.ComputeHash(stream)).Replace(Strings.StringTable.GetString18(), Strings.StringTable.GetString19()).ToLowerInvariant();
                }
            }
        }

        #endregion
    }
}
