// Plays the engine's part: builds the scene, sends lifecycle and input, prints what came back.
using System;
using UnityEngine;
using UnityEngine.UI;

if (args.Length > 0) Application.persistentDataPath = args[0];
GameObject data = new GameObject("data"), panel = new GameObject("coins"), cars = new GameObject("cars"),
	police = new GameObject("police"), circleObject = new GameObject("circle"), button = new GameObject("siren"), pivot = new GameObject("pivot");
DataManager manager = data.AddComponent<DataManager>();
data.AddComponent<LocalDataManager>();
CurrencyPanel currency = panel.AddComponent<CurrencyPanel>();
currency.coinsLabel = panel.AddComponent<Text>();
AnimationCurve curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
police.AddComponent<PoliceCar>();
PoliceLights lights = police.AddComponent<PoliceLights>();
lights.LightCurve = curve;
lights.redFlare = police.AddComponent<LensFlare>();
lights.blueFlare = police.AddComponent<LensFlare>();
PoliceCircle circle = circleObject.AddComponent<PoliceCircle>();
Renderer renderer = circleObject.AddComponent<Renderer>();
circle.animCurve = curve;
circleObject.transform.SetParent(police.transform);
police.transform.SetParent(cars.transform);
new GameObject("traffic car").transform.SetParent(cars.transform);
PoliceCarContainer container = cars.AddComponent<PoliceCarContainer>();
SirenAndLights siren = button.AddComponent<SirenAndLights>();
siren.sirenAudioSource = button.AddComponent<AudioSource>();
siren.SirenLights = new GameObject("siren lights");
siren.SirenLights.SetActive(false);
RotateCamera rotate = pivot.AddComponent<RotateCamera>();
rotate.cam = new GameObject("camera").transform;
rotate.cam.SetParent(pivot.transform);
rotate.cam.localPosition = new Vector3(0, 3, -10);
rotate.camYLimit = new Vector2(1, 6);

GameObject[] scene = { data, panel, cars, police, circleObject, button, pivot };
foreach (GameObject o in scene) o.SendMessage("Start");
manager.setLastLevel();
manager.levelComplete(3);
manager.levelRewarded();
manager.setNextLevel();
manager.onPurchase();
button.SendMessage("OnClick");
rotate.move(30, -5);
Time.deltaTime = 0.1f;
for (int frame = 0; frame < 3; frame++) foreach (GameObject o in scene) o.SendMessage("Update");

Console.WriteLine($"coins: {currency.coinsLabel.text}\nlevel: {manager.currentLevelNormal}, total stars: {manager.totalStars}\n" +
	$"siren: {siren.sirenAudioSource.isPlaying}, lights: {siren.SirenLights.activeSelf}\n" +
	$"pivot heading: {pivot.transform.eulerAngles.y}, camera height: {rotate.cam.localPosition.y}, pitch: {rotate.cam.eulerAngles.x}\n" +
	$"red: {lights.redFlare.brightness}, blue: {lights.blueFlare.brightness}\n" +
	$"circle scale: {circleObject.transform.localScale.x}, alpha: {renderer.material.color.a}\npolice cars: {container.policeCars.Count}");
data.SendMessage("OnApplicationQuit");
