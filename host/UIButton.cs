// The engine's part of a Unity UI button: a tap calls one public method of a script, as Button.onClick does.
using UnityEngine;

namespace Host
{
	public class UIButton : MonoBehaviour
	{
		public MonoBehaviour Target;
		public string Method;

		void OnMouseUpAsButton()
		{
			Target.GetType().GetMethod(Method).Invoke(Target, null);
		}
	}
}
