/*
 * Maps each body part ID to named integer animator parameters and writes them onto a Unity
 * Animator. Names are hashed the first time a part is looked up and the result is cached per part,
 * with a null entry for parts that have no configuration. Apply sets each configured value, and
 * Reset sets the same parameters to zero.
 */
namespace ConfigData
{
	using System.Collections.Generic;
	using UnityEngine;

	public  class EntityCombineBodyConfig
	{
		public Dictionary<int,Dictionary<string,int>> animatorParameter;

		private Dictionary<int,Dictionary<int,int>> animatorParameterHash = new Dictionary<int, Dictionary<int, int>>();

		/// <summary>
		/// Fills the cache on the first call for a part, so later calls skip both the hashing and
		/// the lookup in animatorParameter. The null result for an unknown part is cached too.
		/// animatorParameter must be set before the first call, because TryGetValue on a null
		/// dictionary throws.
		/// </summary>
		private  Dictionary<int,int> GetAnimatorParameter(int bodyPartID)
		{
			Dictionary<int,int> _animatorParameter;
			if(!animatorParameterHash.TryGetValue(bodyPartID,out _animatorParameter))
			{
				Dictionary<string,int> _config;
				if(animatorParameter.TryGetValue(bodyPartID, out _config))
				{
					_animatorParameter = new Dictionary<int, int>();
					foreach(var param in _config)
					{
						_animatorParameter.Add(Animator.StringToHash(param.Key),param.Value);
					}
					animatorParameterHash.Add(bodyPartID,_animatorParameter);
				}
				else
				{
					animatorParameterHash.Add(bodyPartID,null);
				}
			}
			return _animatorParameter;
		}

		/// <summary>
		/// Sets every parameter configured for the part to 0, not back to the controller's own
		/// defaults. A part with no configuration is left untouched.
		/// </summary>
		public void Reset(int bodyPartID,Animator animator)
		{
			var _animatorParameter = GetAnimatorParameter(bodyPartID);
			if(_animatorParameter == null){return;}
			
			foreach(var param in _animatorParameter)
			{
				animator.SetInteger(param.Key, 0);
			}
		}

		public void Apply(int bodyPartID,Animator animator)
		{
			var _animatorParameter = GetAnimatorParameter(bodyPartID);
			if(_animatorParameter == null){return;}

			foreach(var param in _animatorParameter)
			{
				animator.SetInteger(param.Key, param.Value);
			}
		}


	}
}
