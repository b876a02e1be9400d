/*
 * Holds a key-to-string table read from a binary file fetched through LPK_Manager. CreateInst
 * builds the static Inst and fills it, ReloadStrLib clears and refills it, and GetStr looks up
 * keys, logging and returning an empty string for unknown ones. The file holds the chars
 * 'E','D','S',' ', then a ';'-separated language list, a record count, and per record a key
 * followed by one string per language.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

public class edStr
{
	public static edStr Inst = null;
	private Dictionary<string, string> strdic;
	public edStr() {}
	public string GetStr(string strName)
	{
		string retStr = string.Empty;
		if (true == strdic.TryGetValue(strName, out retStr))
		{
			// A null value is stored when the language list is empty, because the column loop then
			// reads nothing.
			if (null == retStr)
			{
				return "MissingTranslate";
            }
			else
			{
				return retStr;
			}
		}
		MyDebug.LogError("Cannot get string by name : " + strName);
        return string.Empty;
	}
	public static edStr CreateInst(string strFileName)
	{
        Inst = new edStr();
        Inst.strdic = new Dictionary<string, string>();
        Inst.ReloadStrLib(strFileName);
        return Inst;
	}
	public bool ReloadStrLib(string strFileName)
	{
		// Clearing first means a failed load leaves the table empty, or partly filled if parsing
		// stops partway through.
		strdic.Clear();
        return loadFromBin(strFileName); 		
	}
	private bool loadFromXml(string strFileName)
	{
		if (strFileName.EndsWith("_sc"))
		{
			return loadFromScXml();
		}
		else//load ml_xml
		{
			string xmlFilename = strFileName.Replace("strlib","text");
			return loadFromMlXml(xmlFilename);
		}
	}
	private bool loadFromMlXml(string xmlFilename)
	{
        return false;
	}
	
	private bool loadFromScXml()
	{
        return false;
	}	

	private bool loadFromBin(string strFileName)
	{
        byte[] buff = LPK_Manager.TryLoadCommFile(strFileName + ".bytes");

        if (buff == null)
        {
            Debug.LogError("can't reload strlib " + strFileName);
            return false;
        }

		try
		{
			using (BinaryReader br = new BinaryReader(new MemoryStream(buff)))
			{
				// The header check reads four chars with the reader's default UTF-8 encoding.
				if (br.ReadChar() != 'E' || br.ReadChar() != 'D' || br.ReadChar() != 'S' || br.ReadChar() != ' ')
				{
                    Debug.LogError("illegal strlib file" + strFileName);
					return false;
				}				
				string langs = br.ReadString();

				string[] targetlangs = langs.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				int count = targetlangs.Length;
				int target_lang_index = 0;
				int recordCount = br.ReadInt32();
				for (int i = 0; i < recordCount; i++)
				{
					string key = br.ReadString();					
					string str = null;
					// Every language column is read to keep the stream aligned, and only index
					// target_lang_index (0) is kept; e.g. languages "zh;en" with record k,a,b
					// store k→a.
					for (int j=0; j<count; ++j) {
						if (j == target_lang_index)
							str = br.ReadString();
						else
							br.ReadString();
					}
					// Dictionary.Add throws on a duplicate key, and the catch turns that into a
					// false return.
					strdic.Add(key,str);	
				}
			}
		}
		catch (Exception)
		{
            Debug.LogError("failed to parse strlib file" + strFileName);
			return false;
		}

		return true;
	}	
}
