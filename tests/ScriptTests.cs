/*
 * Checks the menu, music, flashing-text, pooler and scene-loader scripts against the engine
 * classes they use. Each test gets a freshly loaded scene from the constructor and builds its
 * components through Add. It then either calls their methods directly and checks the resulting
 * state, or advances quarter-second frames with Play so that Start and any coroutine it returns
 * get to run.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so the tests run one at a time over the engine's static state.
public class ScriptTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this runs before every one: LoadScene
    /// destroys the game objects earlier tests left, and their behaviours drop out of the frame
    /// loop on the next PlayFrame. Time.time is never reset, so waits start from wherever the clock
    /// stands.
    /// </summary>
    public ScriptTests() => SceneManager.LoadScene("Test");

    /// <summary>
    /// Each component gets its own unnamed game object, which starts active, so its Start runs on
    /// the next frame.
    /// </summary>
    static T Add<T>() where T : Component, new() => new GameObject("").AddComponent<T>();

    static void Play(int frames)
    {
        while (frames-- > 0) MonoBehaviour.PlayFrame(0.25f);
    }

    [Fact]
    public void StartMenuShowsAndHides()
    {
        var menu = Add<StartMenuController>();
        menu.startMenu = new GameObject("StartMenu");
        menu.canvasGroup = menu.startMenu.AddComponent<CanvasGroup>();
        menu.HideStartMenu();
        Assert.False(menu.startMenu.activeSelf || menu.canvasGroup.blocksRaycasts);
        menu.ShowStartMenu();
        Assert.True(menu.startMenu.activeSelf && menu.canvasGroup.blocksRaycasts);
    }

    [Fact]
    public void MusicPlaysReplacesAndStops()
    {
        var music = Add<BackgroundMusic>();
        music.audioSource = music.gameObject.AddComponent<AudioSource>();
        var second = new AudioClip();
        music.Play(new AudioClip());
        music.Play(second);
        Assert.Same(second, music.audioSource.clip);
        Assert.True(music.audioSource.isPlaying);
        music.Stop();
        Assert.False(music.audioSource.isPlaying);
    }

    /// <summary>
    /// Has no asserts: it passes as long as Play and Stop throw nothing while audioSource is unset.
    /// </summary>
    [Fact]
    public void MusicWithoutSourceDoesNothing()
    {
        var music = Add<BackgroundMusic>();
        music.Play(new AudioClip());
        music.Stop();
    }

    [Fact]
    public void TextFadesOutThenIn()
    {
        var flashing = Add<FlashingText>();
        flashing.text = flashing.gameObject.AddComponent<TextMeshProUGUI>();
        // At 0.25 s per frame, alpha reaches 0 on the fifth frame, holds on the sixth and is back
        // to 1 on the tenth; quarters are exact in binary floats, so Assert.Equal needs no
        // tolerance.
        foreach (var alpha in new[] { 1, .75f, .5f, .25f, 0, 0, .25f, .5f, .75f, 1 })
        {
            Play(1);
            Assert.Equal(alpha, flashing.text.color.a);
        }
    }

    [Fact]
    public void PoolerHandsOutCloneAndDestroysIt()
    {
        var pooler = Add<ProjectilePooler>();
        pooler.projectilePrefab = new GameObject("Projectile");
        pooler.transform.position = new Vector3 { x = 1, y = 2, z = 3 };
        pooler.transform.rotation = new Quaternion { z = 1 };
        var projectile = pooler.GetPooledProjectile();
        Assert.Equal("Projectile(Clone)", projectile.name);
        Assert.Equal(pooler.transform.position, projectile.transform.position);
        Assert.Equal(pooler.transform.rotation, projectile.transform.rotation);
        pooler.ReturnProjectileToPool(projectile);
        // The overloaded == reports the destroyed object as null, though the variable still holds
        // it.
        Assert.True(projectile == null);
    }

    [Fact]
    public void LoadersLoadTheNextSceneAfterTheirDelay()
    {
        Add<SceneLoader>();
        Play(2);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
        Play(1);
        Assert.Equal("Level01", SceneManager.GetActiveScene().name);
        // Loading Level01 destroyed the first loader's object, so only this new loader's wait runs
        // from here.
        Add<SceneLoaderEnd>();
        Play(2);
        Assert.Equal("Level01", SceneManager.GetActiveScene().name);
        Play(1);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}
