/*
 * Extension methods that decode lists and records from a RawFile binary stream. Each list is an
 * int count followed by that many records. A count of zero yields null, not an empty list. Each
 * record reads its fields in a fixed order that must match the order in which they were written,
 * because a reordered read shifts every value after it. A negative count makes the List
 * constructor throw ArgumentOutOfRangeException.
 */
namespace ConfigData
{
	using System.Collections.Generic;
	using NetWorkUnit;

	public static class RawFileReader
	{
		/// <summary>
		/// Reads nested lists. An inner list whose count is zero comes back null and is dropped, so
		/// the outer list can be shorter than Count. Example: an outer count of 3 with inner counts
		/// 2, 0 and 1 gives an outer list with two entries.
		/// </summary>
		public static List<List<strIntData>> List_List_strIntDataRead(this RawFile file)
		{
			int Count	= file.ReadInt();
			if (Count == 0)
			{
				return null;
			}

			List<List<strIntData>> list	= new List<List<strIntData>>(Count);
			for (int i = 0; i < Count; i++)
			{
				var item = file.List_strIntDataRead();
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		public static List<strIntData> List_strIntDataRead(this RawFile file)
		{
			int Count	= file.ReadInt();
			if (Count == 0)
			{
				return null;
			}

			List<strIntData> list	= new List<strIntData>(Count);
			for (int i = 0; i < Count; i++)
			{
				var item = file.strIntDataRead();
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// Reads the string first, then the int. Swapping these two reads would desynchronise every
		/// record after this one.
		/// </summary>
		public static strIntData strIntDataRead(this RawFile file)
		{
			strIntData data		= new strIntData
			{
				sval = file.stringRead(),
				ival = file.intRead(),
			};
			return data;
		}

		public static List<shaderconfig_vectors> List_shaderconfig_vectorsRead(this RawFile file)
		{
			int Count	= file.ReadInt();
			if (Count == 0)
			{
				return null;
			}

			List<shaderconfig_vectors> list	= new List<shaderconfig_vectors>(Count);
			for (int i = 0; i < Count; i++)
			{
				var item = file.shaderconfig_vectorsRead();
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// Reads the name, then four floats in the order x, y, z, w.
		/// </summary>
		public static shaderconfig_vectors shaderconfig_vectorsRead(this RawFile file)
		{
			shaderconfig_vectors data		= new shaderconfig_vectors
			{
				name = file.stringRead(),
				x = file.floatRead(),
				y = file.floatRead(),
				z = file.floatRead(),
				w = file.floatRead(),
			};
			return data;
		}

		public static List<shaderconfig_floats> List_shaderconfig_floatsRead(this RawFile file)
		{
			int Count	= file.ReadInt();
			if (Count == 0)
			{
				return null;
			}

			List<shaderconfig_floats> list	= new List<shaderconfig_floats>(Count);
			for (int i = 0; i < Count; i++)
			{
				var item = file.shaderconfig_floatsRead();
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		public static shaderconfig_floats shaderconfig_floatsRead(this RawFile file)
		{
			shaderconfig_floats data		= new shaderconfig_floats
			{
				name = file.stringRead(),
				value = file.floatRead(),
			};
			return data;
		}

		public static List<shaderconfig_color> List_shaderconfig_colorRead(this RawFile file)
		{
			int Count	= file.ReadInt();
			if (Count == 0)
			{
				return null;
			}

			List<shaderconfig_color> list	= new List<shaderconfig_color>(Count);
			for (int i = 0; i < Count; i++)
			{
				var item = file.shaderconfig_colorRead();
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// value is read as a nested float list rather than as fixed components.
		/// </summary>
		public static shaderconfig_color shaderconfig_colorRead(this RawFile file)
		{
			shaderconfig_color data		= new shaderconfig_color
			{
				name = file.stringRead(),
				value = file.List_floatRead(),
			};
			return data;
		}

		public static List<skill_behavior_config_intParam> List_skill_behavior_config_intParamRead(this RawFile file)
		{
			int Count	= file.ReadInt();
			if (Count == 0)
			{
				return null;
			}

			List<skill_behavior_config_intParam> list	= new List<skill_behavior_config_intParam>(Count);
			for (int i = 0; i < Count; i++)
			{
				var item = file.skill_behavior_config_intParamRead();
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// Reads the key string first, then the int value.
		/// </summary>
		public static skill_behavior_config_intParam skill_behavior_config_intParamRead(this RawFile file)
		{
			skill_behavior_config_intParam data		= new skill_behavior_config_intParam
			{
				key = file.stringRead(),
				value = file.intRead(),
			};
			return data;
		}

		public static List<skill_behavior_config_floatParam> List_skill_behavior_config_floatParamRead(this RawFile file)
		{
			int Count	= file.ReadInt();
			if (Count == 0)
			{
				return null;
			}

			List<skill_behavior_config_floatParam> list	= new List<skill_behavior_config_floatParam>(Count);
			for (int i = 0; i < Count; i++)
			{
				var item = file.skill_behavior_config_floatParamRead();
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// Same layout as the int parameter record, but the value is a float.
		/// </summary>
		public static skill_behavior_config_floatParam skill_behavior_config_floatParamRead(this RawFile file)
		{
			skill_behavior_config_floatParam data		= new skill_behavior_config_floatParam
			{
				key = file.stringRead(),
				value = file.floatRead(),
			};
			return data;
		}
	}
}
