// TableWriter: writes the client's data tables from a plain text source, with the project's own
// table code. It reads the rows of tools/TableWriter/rows.json, builds each row as the table's own
// class (contentsBase.hdNation, hdConfigValue, hdStringEnglish, ...), puts them into a
// contentsBase.dataManager and saves them with dataMethod.SaveClient, as the client's tables were
// exported: fchm_client.hmd (every table but the language ones) and one <language TTYPE>.hmd per
// language (eData_String_Korean.hmd, ...), into 003_contentsBase/Resources/StreamingAssets/HMD.
// It also writes the patcher's list of those files there (000_VersionCheck.xml, in the layout of
// AssetBundleXMLGenerator), giving a file a new version only when its rows changed, and then opens
// every file again with a fresh dataManager as the client does, to check that they load.
//
//   dotnet run --project tools/TableWriter [-- --rows path/to/rows.json --out path/to/HMD]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Xml;
using contentsBase;
using dataCommon;

namespace tableWriter
{
    public static class Program
    {
        const string STR_BASE_HMD = "fchm_client.hmd";
        const string STR_VERSIONCHECK_XML = "000_VersionCheck.xml";
        const string STR_RESOURCELIST_XML = "001_ResourceList.xml";
        const string STR_KEY_TAG = "$KeyString:";

        public static int Main(string[] args)
        {
            string strRows = null;
            string strOut = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--rows")
                    strRows = args[i + 1];
                else if (args[i] == "--out")
                    strOut = args[i + 1];
                else
                {
                    Console.Error.WriteLine("usage: TableWriter [--rows rows.json] [--out HMD folder]");
                    return 2;
                }
            }

            string strRoot = FindRoot();
            if ((strRows == null || strOut == null) && strRoot == null)
            {
                Console.Error.WriteLine("TableWriter: the repository (tools/TableWriter/rows.json) was not found above this folder; give --rows and --out");
                return 2;
            }
            strRows = strRows ?? Path.Combine(strRoot, "tools", "TableWriter", "rows.json");
            strOut = strOut ?? Path.Combine(strRoot, "003_contentsBase", "Resources", "StreamingAssets", "HMD");

            try
            {
                return Write(strRows, strOut);
            }
            catch (TableException e)
            {
                Console.Error.WriteLine("TableWriter: " + e.Message);
                return 1;
            }
        }

        // The repository holding rows.json: above the working folder, the program, or (for a
        // build elsewhere) this source file.
        static string FindRoot([System.Runtime.CompilerServices.CallerFilePath] string strSource = "")
        {
            foreach (string strStart in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory, Path.GetDirectoryName(strSource) })
            {
                for (DirectoryInfo dir = new DirectoryInfo(strStart); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, "tools", "TableWriter", "rows.json")))
                        return dir.FullName;
                }
            }
            return null;
        }

        class TableException : Exception
        {
            public TableException(string strMessage) : base(strMessage) { }
        }

        static int Write(string strRows, string strOut)
        {
            JsonDocumentOptions options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            JsonDocument doc = JsonDocument.Parse(File.ReadAllText(strRows), options);

            // The rows are collected in a dataManager as the client's loader would hold them; its
            // allocators (Initialize) say which tables the client can load at all.
            dataManager pWriter = new dataManager();
            pWriter.Initialize();

            List<string> listLeftOut = new List<string>();
            int nRows = 0;

            JsonElement tables;
            if (doc.RootElement.TryGetProperty("tables", out tables))
            {
                foreach (JsonProperty table in tables.EnumerateObject())
                {
                    Type type = FindTableClass(table.Name);
                    ushort eTable = GetTableType(type);
                    if (null == pWriter.CreateBaseData(eTable))
                    {
                        // dataMethod.Open stops at a record whose table has no allocator, so such a
                        // row would make the whole file unreadable.
                        listLeftOut.Add(table.Name);
                        continue;
                    }
                    foreach (JsonElement row in table.Value.EnumerateArray())
                    {
                        Insert(pWriter, MakeRow(type, row, table.Name));
                        nRows++;
                    }
                }
            }

            // The link columns, once every row they may name is in.
            foreach (LinkColumn link in s_listLinks)
                Link(pWriter, link);

            // Strings: one row per key, one column per language; the key is stored with its tag,
            // as ToLocal looks it up.
            List<ushort> listLanguage = new List<ushort>();
            JsonElement strings;
            if (doc.RootElement.TryGetProperty("strings", out strings))
            {
                Dictionary<string, Type> dicLanguage = new Dictionary<string, Type>();
                foreach (JsonProperty language in strings.GetProperty("languages").EnumerateObject())
                {
                    Type type = FindTableClass(language.Value.GetString());
                    if (!typeof(hdString).IsAssignableFrom(type))
                        throw new TableException(string.Format("strings.languages.{0}: {1} is not a string table", language.Name, type.Name));
                    dicLanguage.Add(language.Name, type);
                    listLanguage.Add(GetTableType(type));
                }

                ushort usIndex = 0;
                foreach (JsonElement row in strings.GetProperty("rows").EnumerateArray())
                {
                    string strKey = row.GetProperty("key").GetString();
                    usIndex++;
                    foreach (KeyValuePair<string, Type> language in dicLanguage)
                    {
                        JsonElement text;
                        if (!row.TryGetProperty(language.Key, out text))
                            throw new TableException(string.Format("strings: {0} has no {1} text", strKey, language.Key));

                        hdString pString = (hdString)Activator.CreateInstance(language.Value);
                        pString.SetIndex(usIndex);
                        pString.m_strCatergory = strKey.Split('_')[0];
                        pString.m_strKey = STR_KEY_TAG + strKey;
                        pString.m_strMessage = text.GetString();
                        Insert(pWriter, pString);
                    }
                }
                Console.WriteLine(string.Format("{0} strings in {1} languages", usIndex, dicLanguage.Count));
            }

            foreach (string strLeftOut in listLeftOut)
            {
                Console.Error.WriteLine(string.Format("TableWriter: warning: {0} left out: the client's dataManager has no allocator for its table, so it could not load the file", strLeftOut));
            }

            // Save into a scratch folder first: a file whose rows did not change keeps its bytes
            // (the header holds the time of writing) and its version.
            Directory.CreateDirectory(strOut);
            string strScratch = Path.Combine(Path.GetTempPath(), "TableWriter-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strScratch);
            try
            {
                List<KeyValuePair<string, ushort>> listFiles = new List<KeyValuePair<string, ushort>>();
                listFiles.Add(new KeyValuePair<string, ushort>(STR_BASE_HMD, 0));
                foreach (ushort eLanguage in listLanguage)
                    listFiles.Add(new KeyValuePair<string, ushort>(((TTYPE)eLanguage).ToString() + ".hmd", eLanguage));

                Dictionary<string, string> dicOldVersion = ReadVersions(Path.Combine(strOut, STR_VERSIONCHECK_XML));
                // A changed file's version: the time of writing, above every version listed so
                // far (the patcher copies the files again when the highest version goes up).
                ulong ulNewVersion = Convert.ToUInt64(DateTime.UtcNow.ToString("yyyyMMddHHmm"));
                foreach (string strOldVersion in dicOldVersion.Values)
                    ulNewVersion = Math.Max(ulNewVersion, Convert.ToUInt64(strOldVersion) + 1);
                string strNewVersion = ulNewVersion.ToString();
                Dictionary<string, string> dicVersion = new Dictionary<string, string>();

                foreach (KeyValuePair<string, ushort> file in listFiles)
                {
                    string strNew = Path.Combine(strScratch, file.Key);
                    string strOld = Path.Combine(strOut, file.Key);
                    if (!pWriter.SaveClient(strNew, file.Key, file.Value))
                        throw new TableException("SaveClient failed for " + file.Key);

                    string strOldVersion;
                    if (File.Exists(strOld) && SameRows(strOld, strNew) && dicOldVersion.TryGetValue(file.Key, out strOldVersion))
                    {
                        dicVersion[file.Key] = strOldVersion;
                        Console.WriteLine(string.Format("{0}: unchanged (version {1})", file.Key, strOldVersion));
                    }
                    else
                    {
                        File.Copy(strNew, strOld, true);
                        dicVersion[file.Key] = strNewVersion;
                        Console.WriteLine(string.Format("{0}: written (version {1}, {2} bytes)", file.Key, strNewVersion, new FileInfo(strOld).Length));
                    }
                }

                WriteVersions(Path.Combine(strOut, STR_VERSIONCHECK_XML), listFiles, dicVersion);
                WriteResourceList(Path.Combine(strOut, STR_RESOURCELIST_XML));
            }
            finally
            {
                Directory.Delete(strScratch, true);
            }

            Console.WriteLine(string.Format("{0} table rows", nRows));
            return Check(strOut, listLanguage) ? 0 : 1;
        }

        #region rows

        static Type FindTableClass(string strName)
        {
            Type type = typeof(dataManager).Assembly.GetType("contentsBase." + strName);
            if (null == type || !typeof(IBaseData).IsAssignableFrom(type))
                throw new TableException(string.Format("{0} is not a table class of contentsBase", strName));
            return type;
        }

        // Each table class names its table with a static GetTalbeType (hidden with "new" in the
        // classes derived from another table class, as hdStringKorean from hdString).
        static ushort GetTableType(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethod("GetTalbeType", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (null != method)
                    return (ushort)(TTYPE)method.Invoke(null, null);
            }
            throw new TableException(type.Name + " has no GetTalbeType");
        }

        static IBaseData MakeRow(Type type, JsonElement row, string strTable)
        {
            IBaseData pData = (IBaseData)Activator.CreateInstance(type);
            JsonElement index;
            if (!row.TryGetProperty("index", out index))
                throw new TableException(strTable + ": a row without \"index\"");
            pData.SetIndex(index.GetUInt16());

            foreach (JsonProperty column in row.EnumerateObject())
            {
                if (column.Name == "index" || column.Name.StartsWith("//"))
                    continue;
                SetField(pData, column, strTable + "[" + pData.GetIndex() + "]");
            }
            return pData;
        }

        static void Insert(dataManager pWriter, IBaseData pData)
        {
            if (!pWriter.Insert(ref pData))
                throw new TableException(string.Format("{0} index {1} appears twice", pData.GetType().Name, pData.GetIndex()));
        }

        // A link column (m_linkShopCategory, ...): rows of other tables, which the row's CLinkData
        // holds and dataMethod saves by their proto type.
        class LinkColumn
        {
            public dataLinkBase m_pLink;
            public string m_strField;
            public JsonElement m_rows;
            public string m_strWhere;
        }

        static readonly List<LinkColumn> s_listLinks = new List<LinkColumn>();

        static void SetField(object target, JsonProperty column, string strWhere)
        {
            FieldInfo field = target.GetType().GetField(column.Name, BindingFlags.Public | BindingFlags.Instance);
            if (null == field)
                throw new TableException(string.Format("{0}: {1} has no field {2}", strWhere, target.GetType().Name, column.Name));
            if (typeof(dataLinkBase).IsAssignableFrom(field.FieldType))
            {
                s_listLinks.Add(new LinkColumn { m_pLink = (dataLinkBase)field.GetValue(target), m_strField = column.Name, m_rows = column.Value, m_strWhere = strWhere + "." + column.Name });
                return;
            }
            field.SetValue(target, MakeValue(field.FieldType, field.GetValue(target), column.Value, strWhere + "." + column.Name));
        }

        static object MakeValue(Type type, object current, JsonElement value, string strWhere)
        {
            try
            {
                if (type == typeof(string))
                    return value.GetString();
                if (type.IsEnum)
                {
                    if (value.ValueKind == JsonValueKind.String)
                        return Enum.Parse(type, value.GetString());
                    return Enum.ToObject(type, value.GetInt64());
                }
                if (type == typeof(bool))
                    return value.ValueKind == JsonValueKind.Number ? value.GetInt32() != 0 : value.GetBoolean();
                if (type == typeof(float))
                    return value.GetSingle();
                if (type == typeof(double))
                    return value.GetDouble();
                if (type.IsPrimitive)
                    return Convert.ChangeType(value.GetDecimal(), type);
                if (type == typeof(utilCommon.packetVector) && value.ValueKind == JsonValueKind.Array)
                {
                    // A list column (m_vecSeasongoal, ...): the elements, of the type its tag
                    // allocates, into the vector the class makes.
                    utilCommon.packetVector vector = (utilCommon.packetVector)current;
                    string strTag = (string)typeof(utilCommon.packetVector).GetField("m_strType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vector);
                    foreach (JsonElement item in value.EnumerateArray())
                        vector.Add(MakeValue(utilCommon.packetVector.Alloc(strTag).GetType(), null, item, strWhere));
                    return vector;
                }
                if (type.IsArray && value.ValueKind == JsonValueKind.Array)
                {
                    Type elementType = type.GetElementType();
                    JsonElement[] items = value.EnumerateArray().ToArray();
                    Array array = Array.CreateInstance(elementType, items.Length);
                    for (int i = 0; i < items.Length; i++)
                        array.SetValue(MakeValue(elementType, null, items[i], strWhere + "[" + i + "]"), i);
                    return array;
                }
                if (value.ValueKind == JsonValueKind.Object)
                {
                    // A struct or class column (T_BOUNDARY, T_stPlayerAbility, ...): its own fields
                    // by name, the others left as the class makes them.
                    object inner = current ?? Activator.CreateInstance(type);
                    foreach (JsonProperty column in value.EnumerateObject())
                        SetField(inner, column, strWhere);
                    return inner;
                }
            }
            catch (TableException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new TableException(string.Format("{0}: {1} is not a {2} ({3})", strWhere, value.GetRawText(), type.Name, e.Message));
            }
            throw new TableException(string.Format("{0}: can't write {1} into a {2}", strWhere, value.GetRawText(), type.Name));
        }

        // The rows a link column names: an index or a list of indexes of the table its name names
        // (m_linkShopCategory: hdShopCategory), or, by table class, {"hdInterviewStep": [1, 2]}.
        static void Link(dataManager pWriter, LinkColumn link)
        {
            Dictionary<string, JsonElement> dicRows = new Dictionary<string, JsonElement>();
            if (link.m_rows.ValueKind == JsonValueKind.Object)
            {
                foreach (JsonProperty table in link.m_rows.EnumerateObject())
                    dicRows.Add(table.Name, table.Value);
            }
            else
                dicRows.Add("hd" + link.m_strField.Substring("m_link".Length), link.m_rows);

            foreach (KeyValuePair<string, JsonElement> rows in dicRows)
            {
                ushort eTable = GetTableType(FindTableClass(rows.Key));
                IEnumerable<JsonElement> indexes = rows.Value.ValueKind == JsonValueKind.Array ? rows.Value.EnumerateArray() : new[] { rows.Value };
                foreach (JsonElement index in indexes)
                {
                    IBaseData pData = index.ValueKind == JsonValueKind.Number ? pWriter.GetBaseDataByTable(eTable, index.GetUInt16()) : null;
                    if (null == pData)
                        throw new TableException(string.Format("{0}: {1} has no row {2}", link.m_strWhere, rows.Key, index.GetRawText()));
                    link.m_pLink.Append(pData);
                }
            }
        }

        #endregion

        #region files

        // The same rows: the same bytes after the header block (Int32 size + dataFileHeader, which
        // holds the version and the time of writing).
        static bool SameRows(string strA, string strB)
        {
            byte[] a = File.ReadAllBytes(strA);
            byte[] b = File.ReadAllBytes(strB);
            int nSkip = 4 + BitConverter.ToInt32(b, 0);
            return a.Length == b.Length && a.Skip(nSkip).SequenceEqual(b.Skip(nSkip));
        }

        static Dictionary<string, string> ReadVersions(string strPath)
        {
            Dictionary<string, string> dicVersion = new Dictionary<string, string>();
            if (!File.Exists(strPath))
                return dicVersion;
            XmlDocument doc = new XmlDocument();
            doc.Load(strPath);
            foreach (XmlElement hmd in doc.GetElementsByTagName("HMD"))
                dicVersion[hmd.GetAttribute("Name")] = hmd.GetAttribute("Version");
            return dicVersion;
        }

        // The layout of AssetBundleXMLGenerator.GenerateXML_BundleList: the base table under
        // AlwaysDown, the language tables under OptionalDown/LanguageHMD.
        static void WriteVersions(string strPath, List<KeyValuePair<string, ushort>> listFiles, Dictionary<string, string> dicVersion)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateComment(" The data tables shipped with the client, read by AssetBundlePatcher (the patch server is this same folder). Written by tools/TableWriter. "));
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("Root"));
            XmlElement optionalDown = (XmlElement)root.AppendChild(doc.CreateElement("OptionalDown"));
            XmlElement languageHMD = (XmlElement)optionalDown.AppendChild(doc.CreateElement("LanguageHMD"));
            XmlElement alwaysDown = (XmlElement)root.AppendChild(doc.CreateElement("AlwaysDown"));
            foreach (KeyValuePair<string, ushort> file in listFiles)
            {
                XmlElement hmd = doc.CreateElement("HMD");
                hmd.SetAttribute("Name", file.Key);
                hmd.SetAttribute("Version", dicVersion[file.Key]);
                (file.Value == 0 ? alwaysDown : languageHMD).AppendChild(hmd);
            }
            SaveXml(doc, strPath);
        }

        // The HMD folder holds no asset bundles, so its resource list is empty; the patcher copies
        // it with the tables.
        static void WriteResourceList(string strPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateElement("Root"));
            SaveXml(doc, strPath);
        }

        static void SaveXml(XmlDocument doc, string strPath)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "\t", Encoding = new System.Text.UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(strPath, settings))
                doc.Save(writer);
            File.AppendAllText(strPath, "\n");
        }

        #endregion

        // Loads the written files as the client does (appDataHouse.OpenConfig, then
        // AssetBundlePatcher.LoadLanguageHMD and dataManager.SetLocale for each language, then
        // SetConfigValue), each into a fresh dataManager.
        static bool Check(string strOut, List<ushort> listLanguage)
        {
            bool bResult = true;
            foreach (ushort eLanguage in listLanguage.DefaultIfEmpty((ushort)0))
            {
                dataManager pReader = new dataManager();
                pReader.Initialize();
                if (!pReader.Open(Path.Combine(strOut, STR_BASE_HMD)))
                {
                    Console.Error.WriteLine("TableWriter: check: " + STR_BASE_HMD + " does not load");
                    return false;
                }
                if (0 == eLanguage)
                    break;

                string strLanguage = ((TTYPE)eLanguage).ToString() + ".hmd";
                if (!pReader.Open(Path.Combine(strOut, strLanguage)) || !pReader.SetLocale(eLanguage))
                {
                    Console.Error.WriteLine("TableWriter: check: " + strLanguage + " does not load");
                    bResult = false;
                    continue;
                }
                pReader.SetConfigValue();
                Console.WriteLine(string.Format("check: {0} + {1} load ({2} tables)", STR_BASE_HMD, strLanguage, pReader.GetTalbes().Count));
            }
            return bResult;
        }
    }
}
