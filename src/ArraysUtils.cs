/*
 * Joins strings into one line with a space after each item, so {"a","b"} gives "a b ".
 */
using System;
using System.Collections.Generic;
/**
 * Array manipulation.
 **/
public class ArraysUtils
{
	public ArraysUtils()
	{

	}
	
	public static string arrayToString(List<string> list)
	{
		string str = string.Empty;
		// A null list yields an empty string instead of throwing.
		if(list != null)
		{
			foreach(string s in list)
			{
				str = str + s + " ";
			}
		}
		return str;
	}
	
	public static string arrayToString(string[] array)
	{
		string str = string.Empty;
		foreach(string s in array)
		{
			str = str + s + " ";
		}
		return str;
	}
	
	
}
