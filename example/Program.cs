// Does the engine's part: builds each scene as the editor would, calls what a button would and plays frames.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// Sets the active scene name, which LoadNext compares against to notice a scene change.
SceneManager.LoadScene("MainMenu");
var menu = new GameObject("Menu").AddComponent<StartMenuController>();
menu.startMenu = new GameObject("StartMenu");
menu.canvasGroup = menu.startMenu.AddComponent<CanvasGroup>();
menu.ShowStartMenu();
Say($"Menu shown: active {menu.startMenu.activeSelf}, blocks raycasts {menu.canvasGroup.blocksRaycasts}");
menu.HideStartMenu();
Say($"Menu hidden: active {menu.startMenu.activeSelf}, blocks raycasts {menu.canvasGroup.blocksRaycasts}");

var music = new GameObject("Music").AddComponent<BackgroundMusic>();
music.audioSource = music.gameObject.AddComponent<AudioSource>();
music.Play(new AudioClip { name = "Theme" });
Say($"Music {music.audioSource.clip.name}: playing {music.audioSource.isPlaying}");
music.Stop();
Say($"Music stopped: playing {music.audioSource.isPlaying}");

var flashing = new GameObject("PressStart").AddComponent<FlashingText>();
flashing.text = flashing.gameObject.AddComponent<TextMeshProUGUI>();
// Ten quarter-second frames span 2.5 s: the first calls FlashingText's Start, and later ones
// resume any coroutine it returned.
for (int i = 0; i < 10; i++)
{
    MonoBehaviour.PlayFrame(0.25f);
    Say($"Text alpha {flashing.text.color.a}");
}

var pooler = new GameObject("Pooler").AddComponent<ProjectilePooler>();
pooler.projectilePrefab = new GameObject("Projectile");
pooler.transform.position = new Vector3 { x = 2, y = 1 };
var projectile = pooler.GetPooledProjectile();
Say($"{projectile.name} at {projectile.transform.position}");
pooler.ReturnProjectileToPool(projectile);
// Compares through Object's == operator, so a destroyed projectile counts as null.
Say($"Returned: gone {projectile == null}");

// Each loader begins its wait on the first frame LoadNext plays, and the scene load destroys it
// with all other game objects.
new GameObject("Loader").AddComponent<SceneLoader>();
LoadNext();
new GameObject("Loader").AddComponent<SceneLoaderEnd>();
LoadNext();

void Say(string line) => Console.WriteLine(line);

void LoadNext()
{
    // Plays eighth-second frames until the active scene name differs, so it returns only once some
    // script loads another scene.
    var scene = SceneManager.GetActiveScene().name;
    while (SceneManager.GetActiveScene().name == scene) MonoBehaviour.PlayFrame(0.125f);
    // Time.time keeps counting from earlier frames, so the printed time includes the 2.5 s of
    // flashing text.
    Say($"At {Time.time}s the scene is {SceneManager.GetActiveScene().name}");
}
