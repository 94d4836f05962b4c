/*
 * Runs as a coroutine that brings persistent resources up to the shipped versions, handling one
 * file per frame. It reads the local list and walks the shipped list, copying a file only when its
 * hash differs or it is missing locally. At the end it rewrites the local list and calls
 * onComplete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Manager
{
    /// <summary>
    /// 资源更新：把 persistentDataPath 下的资源带到随包资源（streamingAssetsPath）的版本
    /// </summary>
    public class UpdateManager
    {
        /// <summary>
        /// 按两边的 files.txt（每行 相对路径|md5）复制新增和变了的文件，写下新的本地列表；每个文件后报告进度（0~1）
        /// </summary>
        public IEnumerator DoUpdateResource(Action onComplete, Action<float> onProgress)
        {
            string localList = Path.Combine(Application.persistentDataPath, "files.txt");
            Dictionary<string, string> localFiles = new Dictionary<string, string>();
            if (File.Exists(localList))
            {
                foreach (string line in File.ReadAllLines(localList))
                {
                    string[] parts = line.Split('|');
                    // Each line is path|md5, and a later duplicate path replaces the earlier
                    // entry.
                    localFiles[parts[0]] = parts[1];
                }
            }

            string[] shipped = File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, "files.txt"));
            List<string> newList = new List<string>();
            for (int i = 0; i < shipped.Length; i++)
            {
                string[] parts = shipped[i].Split('|');
                string localMd5;
                bool hasLocal = localFiles.TryGetValue(parts[0], out localMd5);
                string src = Path.Combine(Application.streamingAssetsPath, parts[0]);
                // A matching hash means the local copy is current, so only the list entry is kept.
                if (hasLocal && localMd5 == parts[1])
                {
                    newList.Add(shipped[i]);
                }
                else if (File.Exists(src))
                {
                    string dest = Path.Combine(Application.persistentDataPath, parts[0]);
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    // Replaces any existing local file; the shipped line, with its new md5, goes
                    // into the list.
                    File.Copy(src, dest, true);
                    newList.Add(shipped[i]);
                }
                else
                {
                    // 随包资源里缺这个文件：留着本地原有的
                    Debug.LogError("更新资源：随包资源里没有 " + parts[0]);
                    if (hasLocal)
                    {
                        // With no local entry, the path is left out of the new list entirely.
                        newList.Add(parts[0] + "|" + localMd5);
                    }
                }
                // Progress after file i is (i+1)/count, so 3 of 4 gives 0.75. Yielding null
                // resumes the coroutine on the next frame.
                onProgress((float)(i + 1) / shipped.Length);
                yield return null;
            }
            // Written only after the loop, so an interrupted update leaves the old list in place.
            File.WriteAllLines(localList, newList);

            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}
