// Plays the engine's part: builds what the scene would hold, starts it and presses the buttons.
using System;
using System.Linq;
using System.Threading;
using Idler.RunTime.Controllers.IAPController;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

var pool = PoolManager.Pools["UIParticlePool"] = new SpawnPool();
foreach (var type in Enum.GetNames<ParticleType>())
{
    pool.prefabs[type] = () => new GameObject().AddComponent<ParticleSystem>().transform;
}
var scene = new GameObject();
var ads = scene.AddComponent<Advertisment>();
var effects = scene.AddComponent<ParticleController>();
var buttons = new[] { ProductName.diamondPack01, ProductName.diamondPack02, ProductName.rolePack01 }.Select(product =>
{
    var button = scene.AddComponent<ShopButtonScene_Element>();
    button.productName = product;
    button.ShopButtonScene_PriceText = scene.AddComponent<Text>();
    return button;
}).ToArray();
var element = scene.AddComponent<ShopElement>();
element.productName = ProductName.fullUpgradePack01;
element.priceText = scene.AddComponent<EasyFontTextMesh>();
var prompt = new GameObject().AddComponent<RateUsController>();
scene.SendMessage("Start");
prompt.gameObject.SendMessage("Start");

ads.ShowVideo();
Console.WriteLine("Rated at start: " + RateUsController.isRate);
prompt.OnRateButton();
Console.WriteLine("Rated: " + RateUsController.isRate + ", prompt closed: " + prompt.gameObject.destroyed);
effects.PlayEffect(ParticleType.GetCoin, new Vector3(1, 2, 0));
effects.PlayEffect(ParticleType.LevelUp, new Vector3(-3, 0, 0));
foreach (var effect in pool.spawned)
{
    Console.WriteLine(effect.gameObject.name + " at " + effect.position + ", playing: " + effect.GetComponent<ParticleSystem>().isPlaying);
}
foreach (var button in buttons)
{
    Console.WriteLine(button.productName + " " + button.ShopButtonScene_PriceText.text + ", buying:");
    button.ShopItem();
}
Console.WriteLine(element.productName + " " + element.priceText.text + " at size " + element.priceText.Size + ", buying:");
element.ShopItem();
Thread.Sleep(3500);
Console.WriteLine("Effects out of the pool 3.5 s later: " + pool.spawned.Count);
PlayerPrefs.Save();
