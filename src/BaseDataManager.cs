using System;
using UnityEngine;

[Serializable]
public class PersistentObjectBaseData
{
	public int diamonds = 0;
	public bool analyticsUserType = false;
}

public class BaseDataManager : MonoBehaviour
{
	protected static BaseDataManager _instance;

	public static BaseDataManager Instance {
		get {
			return _instance;
		}
	}

	public PersistentObjectBaseData persistentObject;

	void Awake () {
		_instance = this;
	}
}
