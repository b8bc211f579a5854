/*
 * A base class for the managers that extends Base, implements IManager, and has empty Start and
 * Update.
 */
using UnityEngine;
using LuaInterface;
using com.engine.massload;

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
