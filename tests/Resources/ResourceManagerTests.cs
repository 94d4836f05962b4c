/*
 * Tests ResourceManager's local store, which keys objects by folder and name, and its loading of
 * bundles listed in files.txt under persistentDataPath. The first test stores a GameObject, then
 * looks it up or clones it, and checks that a missing name or folder gives null. The second test
 * runs Initialize, GetFileList and LoadAssetBundleAsync in order inside a coroutine that Player
 * frames drive, and stores each loaded object under the folder derived from its bundle key.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests.Resources
{
    /// <summary>资源管理：本地存放、资源列表与资源包加载</summary>
    public class ResourceManagerTests
    {
        [Fact]
        public void StoredGameObjectIsFoundAndCloned()
        {
            Player.Reset();
            GameObject fish = new GameObject("f_store_1");
            ResourceManager.AddSourceInLocal("prefabs/fish", fish);

            // A lookup returns the very object that was stored, not a copy.
            Assert.Same(fish, ResourceManager.LoadResourceFromLocal("prefabs/fish", "f_store_1"));
            GameObject copy = (GameObject)ResourceManager.InstantiateFromResources("prefabs/fish", "f_store_1");
            Assert.NotSame(fish, copy);
            // Instantiate clones the stored object, and Unity gives a clone a name that begins
            // with the source name.
            Assert.StartsWith("f_store_1", copy.name);
            Assert.Null(ResourceManager.LoadResourceFromLocal("prefabs/fish", "f_store_2"));
            Assert.Null(ResourceManager.InstantiateFromResources("prefabs/fish", "f_store_2"));
            Assert.Null(ResourceManager.LoadResourceFromLocal("prefabs/none", "f_store_1"));
        }

        [Fact]
        public void ListedBundlesLoadFromPersistentDataAndAreStoredByFolder()
        {
            Player.Reset();
            // A random directory name keeps runs apart; it is deleted at the end.
            string dir = Path.Combine(Path.GetTempPath(), "res-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "source"));
            Player.PersistentDataPath = dir;
            // Each entry is a path followed by a value after '|'. Only the source/ entries are
            // candidates for GetFileList, and prefabs&weapon matches neither prefix used below.
            File.WriteAllLines(Path.Combine(dir, "files.txt"), new[]
            {
                "lua/main.lua|00", "source/atlas&selectlevel|11", "source/prefabs&fish&f_7|22", "source/prefabs&fishing_scene|33", "source/prefabs&weapon|44",
            });
            // Only two of the listed bundles get files, so prefabs&fishing_scene is listed but has
            // no file on disk.
            foreach (string f in new[] { "atlas&selectlevel", "prefabs&fish&f_7" })
            {
                File.WriteAllText(Path.Combine(dir, "source", f), "bundle");
            }
            List<string> errors = new List<string>();
            // Only Error-level messages are collected; the missing bundle is expected to produce
            // exactly one.
            Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };

            ResourceManager rm = SingletonObject<ResourceManager>.Instance;
            Assert.Same(rm, SingletonObject<ResourceManager>.Instance);
            List<Object> loaded = new List<Object>();
            // A plain MonoBehaviour is needed as a host because StartCoroutine runs only on a
            // component.
            MonoBehaviour runner = new GameObject("runner").AddComponent<MonoBehaviour>();
            string[] list = null;
            runner.StartCoroutine(Load());
            // Ten 0.02 s frames are enough here for Initialize and all three loads to finish.
            for (int i = 0; i < 10; i++)
            {
                Player.Frame(0.02f);
            }

            // 前缀不分大小写，只列 source/ 下的包，按列表顺序
            Assert.Equal(new[] { "atlas&selectlevel", "prefabs&fish&f_7", "prefabs&fishing_scene" }, list);
            // 资源包给出以最后一段命名的资源；列表里有而文件缺的包不交出资源，记一条错误
            Assert.Equal(new[] { "selectlevel", "f_7" }, loaded.ConvertAll(o => o.name));
            Assert.Same(loaded[1], ResourceManager.LoadResourceFromLocal("prefabs/fish", "f_7"));
            Assert.Single(errors);
            Directory.Delete(dir, true);

            System.Collections.IEnumerator Load()
            {
                yield return rm.Initialize();
                // The prefixes differ in case from the entries in files.txt ("selectLevel",
                // "PREFABS"), and the expected list shows that matching ignores case.
                list = rm.GetFileList("atlas&selectLevel", "PREFABS&fish");
                foreach (string key in list)
                {
                    string path = ResourceManager.GetRealBundleName(key);
                    yield return rm.LoadAssetBundleAsync("source/" + path, objs =>
                    {
                        loaded.Add(objs[0]);
                        // The folder is the key up to its last '&', with each '&' turned into '/'.
                        // For example "prefabs&fish&f_7" gives "prefabs/fish" and
                        // "atlas&selectlevel" gives "atlas".
                        ResourceManager.AddSourceInLocal(key.Substring(0, key.LastIndexOf('&')).Replace('&', '/'), objs[0]);
                    }, ResourceManager.NeedRelease(path));
                }
            }
        }
    }
}
