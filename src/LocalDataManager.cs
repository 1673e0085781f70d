using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads the player's data at Start (fresh data when there is none) and saves it when the game quits.
/// </summary>
public class LocalDataManager : MonoBehaviour
{
	public static LocalDataManager Instance;

	public bool isDataLoaded;

	private readonly XmlSerializer serializer = new XmlSerializer(typeof(PersistentObjectData));

	private string dataPath {
		get {
			return Path.Combine(Application.persistentDataPath, "playerData.xml");
		}
	}

	void Awake () {
		Instance = this;
	}

	void Start () {
		PersistentObjectData data = new PersistentObjectData();
		if(File.Exists(dataPath)){
			using (FileStream stream = File.OpenRead(dataPath)) {
				data = (PersistentObjectData)serializer.Deserialize(stream);
			}
		}
		BaseDataManager.Instance.persistentObject = data;
		isDataLoaded = true;
	}

	void OnApplicationQuit () {
		Directory.CreateDirectory(Application.persistentDataPath);
		using (FileStream stream = File.Create(dataPath)) {
			serializer.Serialize(stream, DataManager.Instance.persistentObject);
		}
	}
}
