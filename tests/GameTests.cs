using System;
using System.IO;
using System.Threading;
using Idler.RunTime.Controllers.IAPController;
using PathologicalGames;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// PlayerPrefs, the ads service and the console are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter log = new StringWriter();

    public GameTests() => Console.SetOut(log);

    static T Start<T>() where T : MonoBehaviour, new()
    {
        var script = new GameObject().AddComponent<T>();
        script.gameObject.SendMessage("Start");
        return script;
    }

    [Fact]
    public void VideoShowsOnlyOnceAdsAreInitialized()
    {
        var ads = new GameObject().AddComponent<Advertisment>();
        ads.ShowVideo();
        Assert.Equal("", log.ToString());
        ads.gameObject.SendMessage("Start");
        ads.ShowVideo();
        Assert.Contains(AdvertismentID.unityAdsAndroidID, log.ToString());
        Assert.Contains("Video ad shown", log.ToString());
    }

    [Fact]
    public void CloseOnlyClosesAndRateSavesTheFlag()
    {
        var saved = AppContext.BaseDirectory + "PlayerPrefs.txt";
        File.Delete(saved);
        PlayerPrefs.SetInt("IS_RATE", 0);
        var prompt = Start<RateUsController>();
        prompt.OnCloseButton();
        Assert.True(prompt.gameObject.destroyed);
        Assert.Equal(0, RateUsController.isRate);
        prompt = Start<RateUsController>();
        prompt.OnRateButton();
        Assert.Contains("market://", log.ToString());
        Assert.True(prompt.gameObject.destroyed);
        Assert.Contains("IS_RATE=1", File.ReadAllText(saved));
    }

    static SpawnPool EffectPool(ParticleSystemShapeType shapeType)
    {
        var pool = PoolManager.Pools["UIParticlePool"] = new SpawnPool();
        pool.prefabs["LevelUp"] = () =>
        {
            var particles = new GameObject().AddComponent<ParticleSystem>();
            particles.shape.enabled = true;
            particles.shape.shapeType = shapeType;
            return particles.transform;
        };
        return pool;
    }

    [Fact]
    public void EffectIsPlacedPlayedAndBackInThePoolAfterThreeSeconds()
    {
        var pool = EffectPool(ParticleSystemShapeType.Sphere);
        Start<ParticleController>().PlayEffect(ParticleType.LevelUp, new Vector3(1, 2, 0));
        var effect = Assert.Single(pool.spawned);
        Assert.Equal(new Vector3(1, 2, 0), effect.position);
        Assert.True(effect.GetComponent<ParticleSystem>().isPlaying);
        Thread.Sleep(3500);
        Assert.Empty(pool.spawned);
    }

    [Fact]
    public void ConeEffectGetsAFullArcAndLowQualityPlaysNone()
    {
        var pool = EffectPool(ParticleSystemShapeType.Cone);
        var effects = Start<ParticleController>();
        effects.PlayEffect(ParticleType.LevelUp, new Vector3());
        Assert.Equal(360f, pool.spawned[0].GetComponent<ParticleSystem>().shape.arc);
        QualitySetting.deviceQualityLevel = DeviceQualityLevel.Low;
        effects.PlayEffect(ParticleType.LevelUp, new Vector3());
        QualitySetting.deviceQualityLevel = DeviceQualityLevel.High;
        Assert.Single(pool.spawned);
    }

    static void Buy(ProductName productName, bool paid = true)
    {
        var button = new GameObject().AddComponent<ShopButtonScene_Element>();
        button.productName = productName;
        Store.Paying = paid;
        button.ShopItem();
        Store.Paying = false;
    }

    [Fact]
    public void ShopShowsPriceRefusesUnpaidRewardsPaidAndSkipsUnknownIds()
    {
        var elementObject = new GameObject();
        var element = elementObject.AddComponent<ShopElement>();
        element.productName = ProductName.diamondPack02;
        element.priceText = elementObject.AddComponent<EasyFontTextMesh>();
        elementObject.SendMessage("Start");
        Assert.Equal("USD 6.99", element.priceText.text);
        Assert.Equal(20, element.priceText.Size);
        int jewels = PlayerPrefs.GetInt("Jewel");
        Buy(ProductName.diamondPack02, false);
        Buy((ProductName)99);
        Assert.Contains("Failed", log.ToString());
        Assert.Contains("Get product returns null", log.ToString());
        Assert.Equal(jewels, PlayerPrefs.GetInt("Jewel"));
        Buy(ProductName.diamondPack02);
        Assert.Equal(jewels + 180, PlayerPrefs.GetInt("Jewel"));
    }

    static int[] RolesAfterBuying(ProductName productName, params int[] owned)
    {
        for (int type = 1; type <= 5; type++)
        {
            PlayerPrefs.SetInt("Model" + type, 0);
        }
        foreach (int id in owned)
        {
            PlayerData.Instance.UpdateModelState(id);
        }
        Buy(productName);
        return PlayerData.Instance.GetModelState();
    }

    [Fact]
    public void RolePackUnlocksOnlyRolesNotOwnedAndFullUpgradeRaisesOwnedOnes()
    {
        Assert.Equal(new[] { 205, 301, 401, 501 }, RolesAfterBuying(ProductName.rolePack01, 205));
        Assert.Equal(1, PlayerPrefs.GetInt("AoteBrother"));
        Assert.Equal(new[] { 130, 330 }, RolesAfterBuying(ProductName.fullUpgradePack01, 101, 307));
    }
}
