/*
 * A BaseLoader subclass whose helper maps a project-relative name to a single asset file under
 * Application.dataPath.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace com.engine.massload
{
    public class SourceFileLoader : BaseLoader
    {
        public SourceFileLoader()
        {
        }

        /// <summary>
        /// Builds "Assets/" + fileName and lists the folder before its last '/', e.g.
        /// "ui/panel/login" lists Application.dataPath + "/ui/panel", and a name without '/' lists
        /// Application.dataPath itself; Directory.GetFiles throws if that folder does not exist.
        /// </summary>
        private string GetSourceFilePath(string fileName)
        {
            var sourthPath = "Assets/" + fileName;
            var folderPath = sourthPath.Substring("Assets".Length, sourthPath.LastIndexOf('/') - "Assets".Length);
            folderPath = Application.dataPath + folderPath;
            var fileList = new List<string>();
            var files = Directory.GetFiles(folderPath);
            if (files != null)
            {
                for (var i = 0; i < files.Length; i++)
                {
                    files[i] = files[i].Replace(@"\", "/");
                    // Keeps files named fileName plus an extension, compared ignoring case, except
                    // .meta, .unity and .shader files, e.g. "login.prefab" matches but
                    // "login2.prefab" does not.
                    if (files[i].IndexOf(sourthPath + ".", StringComparison.OrdinalIgnoreCase) != -1
                        && files[i].IndexOf(".meta") == -1
                        && files[i].IndexOf(".unity") == -1
                        && files[i].IndexOf(".shader") == -1)
                    {
                        // Replacing Application.dataPath with "Assets" turns the absolute path
                        // back into a project-relative one.
                        fileList.Add(files[i].Replace(Application.dataPath, "Assets"));
                    }
                }
            }

            // A single match is returned as is; with several, the first .prefab wins, then the
            // first .mat, then the first in the list, and no match gives null.
            if (fileList.Count == 1)
            {
                return fileList[0];
            }
            else
            {
                for (int i = 0; i < fileList.Count; i++)
                {
                    if (fileList[i].IndexOf(".prefab") != -1) return fileList[i];
                }
                for (int i = 0; i < fileList.Count; i++)
                {
                    if (fileList[i].IndexOf(".mat") != -1) return fileList[i];
                }

                if (fileList.Count > 0) return fileList[0];
            }

            return null;
        }
    }
}
