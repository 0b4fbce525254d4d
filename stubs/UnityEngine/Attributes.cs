// Stand-in for the Unity editor attributes that the scripts carry; here they only mark the class.
using System;

namespace UnityEngine
{
	public class RequireComponent : Attribute {
		public RequireComponent (Type type) {
		}
	}

	public class ExecuteInEditMode : Attribute {
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
