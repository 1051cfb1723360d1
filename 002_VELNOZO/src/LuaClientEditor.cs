/*
 * Starts a Lua state that loads scripts from a disk folder, with LuaConst.loadFromBundle forced
 * off until Fini restores it. The same state is then used to syntax-check every .lua file under a
 * directory.
 */
using System.IO;
using LuaInterface;
using UnityEngine;

public class LuaClientEditor
{
	public LuaState luaState;

	private bool loadFromBundle;

	public void Init(string path, string script)
	{
		loadFromBundle = LuaConst.loadFromBundle;
		LuaConst.loadFromBundle = false;
		luaState = new LuaState();
		luaState.AddSearchPath(path);
		luaState.Start();
		// Appends path/?.lua to Lua's package.path so require finds modules there; for the path
		// "Lua" the added pattern is "Lua/?.lua".
		string packagePathCode = "package.path = package.path .. \";\" .. \"" + path + "/?.lua\"";
		Debug.Log(packagePathCode);
		luaState.DoString(packagePathCode, "LuaState.cs");
		if (script != null)
		{
			luaState.DoString(script, "LuaState.cs");
		}
	}

	public void Fini()
	{
		luaState?.Dispose();
		LuaConst.loadFromBundle = loadFromBundle;
	}

	public void CheckAllLuaFiles(string directory)
	{
		string[] files = Directory.GetFiles(directory, "*.lua", SearchOption.AllDirectories);
		foreach (string filePath in files)
		{
			string luaSource = File.ReadAllText(filePath);
			try
			{
				luaState.LoadString(luaSource, filePath);
				Debug.Log("语法检查通过: " + filePath);
			}
			catch (LuaException ex)
			{
				Debug.LogError("文件 " + filePath + " 存在语法错误: " + ex.Message);
			}
		}
	}
}
