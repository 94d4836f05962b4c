/*
 * Runs UpdateManager.DoUpdateResource to completion against temporary shipped and local folders
 * set through Player, and checks the copied files by MD5 against files.txt, whose lines read
 * "relative path|md5". RunUpdate drains the enumerator synchronously and passes each progress
 * value to UILoading.Show. The tests then check the progress sequence, the single onComplete call,
 * the local files.txt, and the errors logged when a listed file is absent. The last test checks
 * the real shipped folder itself: every file besides files.txt is listed with its hash, and the
 * start bundles are there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Manager;
using UnityDLL.GameLogic.BYComponent;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Loading
{
    /// <summary>资源更新：把随包资源带到 persistentDataPath；随包的资源列表</summary>
    public class UpdateTests
    {
        private static string NewDir()
        {
            // A random name gives each call its own folder, so tests never see each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "load-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Md5(string path)
        {
            // Lower-case hex of the MD5 of the whole file, the same form as the second field of
            // each files.txt line it is compared with.
            return Convert.ToHexString(MD5.HashData(File.ReadAllBytes(path))).ToLowerInvariant();
        }

        /// <summary>像 GameApp 那样跑完一次更新（进度交给 UILoading.Show），返回各次进度和 onComplete 的次数</summary>
        private static List<float> RunUpdate(out int completed)
        {
            List<float> progress = new List<float>();
            int done = 0;
            IEnumerator update = new UpdateManager().DoUpdateResource(() => done++, p =>
            {
                progress.Add(p);
                UILoading.Show(p, "更新中 ");
            });
            // MoveNext is called until it returns false and Current is never read, so the whole
            // update runs inside this call without any Player.Frame.
            while (update.MoveNext())
            {
            }
            completed = done;
            return progress;
        }

        [Fact]
        public void FirstRunCopiesEveryFileSecondRunOnlyTheChangedOne()
        {
            Player.Reset();
            string real = Application.streamingAssetsPath;
            string shipped = NewDir();
            // The real shipped folder is copied so the test can rewrite files.txt and a bundle
            // without touching the real one.
            foreach (string f in Directory.GetFiles(real, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(shipped, Path.GetRelativePath(real, f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            Player.StreamingAssetsPath = shipped;
            Player.PersistentDataPath = NewDir();
            string local = Application.persistentDataPath;
            string[] list = File.ReadAllLines(Path.Combine(shipped, "files.txt"));

            int completed;
            List<float> progress = RunUpdate(out completed);
            Assert.Equal(1, completed);
            // One progress report per listed line is expected, never decreasing and ending at
            // exactly 1.
            Assert.Equal(list.Length, progress.Count);
            Assert.Equal(progress.OrderBy(p => p), progress);
            Assert.Equal(1f, progress.Last());
            // The last report went through UILoading.Show, so the screen shows the prefix and
            // 100%.
            Assert.Equal("更新中 100%", UILoading.CreateInstance().GetComponentInChildren<Text>().text);
            foreach (string line in list)
            {
                // Splitting on '|' gives the path and the hash; every listed file must exist
                // locally with exactly that hash.
                string[] parts = line.Split('|');
                Assert.Equal(parts[1], Md5(Path.Combine(local, parts[0])));
            }
            Assert.Equal(list, File.ReadAllLines(Path.Combine(local, "files.txt")));

            // 随包的 prefabs&fish 变了；本地 atlas&start 被改过但列表里没变，不该再复制
            File.WriteAllText(Path.Combine(local, "source", "atlas&start"), "local");
            string fish = Path.Combine(shipped, "source", "prefabs&fish");
            File.WriteAllText(fish, "new fish");
            // Only the prefabs&fish line gets the new hash, so the second run should find just
            // that entry changed; the atlas&start line keeps the same hash in both lists, so its
            // locally edited content must survive.
            list = list.Select(l => l.StartsWith("source/prefabs&fish|") ? "source/prefabs&fish|" + Md5(fish) : l).ToArray();
            File.WriteAllLines(Path.Combine(shipped, "files.txt"), list);

            progress = RunUpdate(out completed);
            Assert.Equal(1, completed);
            Assert.Equal(1f, progress.Last());
            Assert.Equal("new fish", File.ReadAllText(Path.Combine(local, "source", "prefabs&fish")));
            Assert.Equal("local", File.ReadAllText(Path.Combine(local, "source", "atlas&start")));
            Assert.Equal(list, File.ReadAllLines(Path.Combine(local, "files.txt")));
        }

        [Fact]
        public void ListedFileMissingFromShippedFolderIsLoggedAndUpdateEnds()
        {
            Player.Reset();
            List<string> errors = new List<string>();
            Application.logMessageReceived = (text, stack, type) =>
            {
                if (type == LogType.Error)
                {
                    errors.Add(text);
                }
            };
            Player.StreamingAssetsPath = NewDir();
            Player.PersistentDataPath = NewDir();
            string shipped = Application.streamingAssetsPath;
            string local = Application.persistentDataPath;
            File.WriteAllText(Path.Combine(shipped, "a.txt"), "a");
            // Three entries, but only a.txt really ships: gone/old is also in the local list with
            // another hash, and gone/new is in no local list.
            File.WriteAllLines(Path.Combine(shipped, "files.txt"), new[] { "gone/old|22", "a.txt|" + Md5(Path.Combine(shipped, "a.txt")), "gone/new|33" });
            File.WriteAllLines(Path.Combine(local, "files.txt"), new[] { "gone/old|11" });

            int completed;
            List<float> progress = RunUpdate(out completed);
            Assert.Equal(1, completed);
            // Progress counts every line, found or missing: 1/3, 2/3, then 1.
            Assert.Equal(new[] { 1f / 3, 2f / 3, 1f }, progress);
            // Each missing file gives one error that names it, in list order, and the update still
            // finishes.
            Assert.Equal(2, errors.Count);
            Assert.Contains("gone/old", errors[0]);
            Assert.Contains("gone/new", errors[1]);
            Assert.Equal("a", File.ReadAllText(Path.Combine(local, "a.txt")));
            // 缺的文件：本地原有的那行留着，本地没有的不写
            Assert.Equal(new[] { "gone/old|11", "a.txt|" + Md5(Path.Combine(shipped, "a.txt")) }, File.ReadAllLines(Path.Combine(local, "files.txt")));
        }

        [Fact]
        public void ShippedListMatchesShippedFilesAndHoldsTheStartBundles()
        {
            Player.Reset();
            string dir = Application.streamingAssetsPath;
            // Maps each listed path to its hash; ToDictionary throws on a repeated path, so the
            // list must name each file once.
            Dictionary<string, string> listed = File.ReadAllLines(Path.Combine(dir, "files.txt")).Select(l => l.Split('|')).ToDictionary(p => p[0], p => p[1]);
            string[] onDisk = Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(dir, f).Replace('\\', '/')).Where(f => f != "files.txt").ToArray();
            // Ordinal sorting makes the comparison independent of culture and of the order the
            // file system returns.
            Assert.Equal(onDisk.OrderBy(f => f, StringComparer.Ordinal), listed.Keys.OrderBy(f => f, StringComparer.Ordinal));
            foreach (KeyValuePair<string, string> file in listed)
            {
                Assert.Equal(file.Value, Md5(Path.Combine(dir, file.Key)));
            }
            foreach (string key in new[] { "atlas&start", "atlas&selectLevel", "prefabs&start_bg", "prefabs&fish", "prefabs&weapon", "atlas&fishing", "prefabs&fishing_scene" })
            {
                // The name GetRealBundleName returns for each start key, placed under source/,
                // must be among the listed files.
                Assert.Contains("source/" + ResourceManager.GetRealBundleName(key), listed.Keys);
            }
        }
    }
}
