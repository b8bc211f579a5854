/*
 * Keeps a static key-to-text table for localized strings. LoadLanguageCsv fills the table from the
 * "XML/LanguageData" asset, and GetText and GetConentByID read it, each falling back to the key
 * when no text is found. Until the load callback runs, the table is empty and every lookup returns
 * its fallback. GetIndex lists the positions of "@@" in a string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.engine.massload;
using LuaInterface;

// 主要用作多语言处理的类

public class LanguageData : MonoBehaviour
{
    static public Dictionary<string, string> mLanguageData = new Dictionary<string, string>();

    static public string GetConentByID(string id)
    {
        // Two characters are dropped from each end before the lookup, so "ab123cd" looks up "123".
        // An id shorter than four characters throws ArgumentOutOfRangeException.
        string str = id.Substring(2, id.Length - 4);
        if (mLanguageData.ContainsKey(str))
        {
            return mLanguageData[str];
        }
        else
        {
            return id;
        }
    }

    static public string GetText(string key)
    { 
        // Empty text counts as missing, and both branches turn each literal backslash-n into a
        // real newline.
        if (mLanguageData.ContainsKey(key) && mLanguageData[key] != string.Empty)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder(mLanguageData[key]);
            str.Replace("\\n", "\n");
            return str.ToString();
        }
        else
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder(key);
            str.Replace("\\n", "\n");
            return str.ToString();
        }
    }

    static public List<int> GetIndex(string str)
    {
        List<int> index = new List<int>();
        // The search resumes one character after each match, so overlapping marks count: "@@@"
        // gives 0 and 1.
        for (int i = str.IndexOf("@@", 0); i != -1 && i < str.Length; i = str.IndexOf("@@", i + 1))
        {
            index.Add(i);
        }
        return index;
    }

    static public void LoadLanguageCsv()
    {
        LoaderHelp.LoadAB(UrlHelp.GetXMLUrl("LanguageData"), (LoaderItem data) =>
        {
            TextAsset ta = data.asset as TextAsset;
            string str = ta.ToString();
            // Rows end in CRLF or in LF alone.
            string[] words = str.Split(new string[] {"\r\n", "\n"},System.StringSplitOptions.None);
            for(int i = 0;i < words.Length;i++)
            {
                if (words[i].Contains(","))
                {
                    // The key ends at the first comma; the text is the rest, commas included.
                    string[] rows = words[i].Split(new char[] {','}, 2);
                    if(rows.Length >= 2)
                    {
                        // A repeated key, or a second load, keeps the last text read.
                        mLanguageData[rows[0]] = rows[1];
                    }
                }
            }
            // The text asset is released once every row has been copied into the table.
            Resources.UnloadAsset(ta);
        }, false, true);
    }
}
