/*
 * Lets Lua switch an entity's shadow on or off by id, throwing when the id resolves to no entity.
 */
using System;
using LuaInterface;


namespace Lua
{
	public static class EntityInterface
	{
		public static void Entity_ShowShadow (int id, bool arg0)
		{
			EntitySystem.Entity lE = null;
			if (!EntitySystem.Entity.GetObject (id, out lE))
			{
				throw new Exception ("Entity_ShowShadow object not found" + id);
			}
			lE.ShowShadow (arg0);
		}
	}
}
