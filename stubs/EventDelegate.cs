// Stand-in for NGUI's EventDelegate, which no registry serves: a method of a behaviour, called by name.
using UnityEngine;

public class EventDelegate {
	MonoBehaviour target;
	string method;

	public EventDelegate(MonoBehaviour target, string methodName) {
		this.target = target;
		method = methodName;
	}

	public void Execute() => target.call(method);
}
