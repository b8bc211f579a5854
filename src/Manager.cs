using UnityEngine;
using LuaInterface;
using com.engine.massload;
using com.engine.utils;

public class Manager : Base, IManager
{
    public Manager()
    {
    }

	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
}
