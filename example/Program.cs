// The engine's part: creates the objects, wires their fields and sends their messages.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the two scripts through a hand-made frame loop in which each frame lasts half a second. The
// menu object gets an image and an audio source, then Awake, Start and one Update per frame, with
// StartGame called at frame 3, until a nonzero scene is loaded or 50 frames pass. The zip line
// gets start and end points and a tagged player, then takes a collision from an untagged object
// and two from the player, with three Updates after each.
Time.deltaTime = 0.5f;
GameObject menuObject = new GameObject ();
MenuController menu = menuObject.AddComponent<MenuController> ();
menu.Fader = menuObject.AddComponent<Image> ();
menu.Fader.color = Color.black;
menu.BGMusic = menuObject.AddComponent<AudioSource> ();
menuObject.SendMessage ("Awake");
menuObject.SendMessage ("Start");
Console.WriteLine ($"cursor {Cursor.lockState}, visible {Cursor.visible}");
// The loop stops as soon as LoadScene stores a nonzero index, so the last printed frame marks the
// load; 50 is only a cap.
for (int frame = 1; SceneManager.loadedScene == 0 && frame <= 50; frame++) {
    if (frame == 3) menu.StartGame ();
    menuObject.SendMessage ("Update");
    Console.WriteLine ($"frame {frame}: volume {menu.BGMusic.volume}, alpha {menu.Fader.color.a}");
}

GameObject line = new GameObject ();
ZipLineController zipLine = line.AddComponent<ZipLineController> ();
Collider lineCollider = line.AddComponent<Collider> ();
zipLine.StartPoint = new GameObject ().transform;
zipLine.StartPoint.position = new Vector3 (0, 3, 0);
zipLine.EndPoint = new GameObject ().transform;
zipLine.EndPoint.position = new Vector3 (40, -27, 0);
GameObject player = new GameObject { tag = "Player" };
Rigidbody body = player.AddComponent<Rigidbody> ();
zipLine.PlayerAs = player.AddComponent<AudioSource> ();
zipLine.ZipDownAC = new AudioClip { name = "ZipDown" };
line.SendMessage ("Start");
foreach (GameObject toucher in new[] { new GameObject (), player, player }) {
    // The collision is sent only while the collider is still enabled.
    if (lineCollider.enabled) line.SendMessage ("OnCollisionEnter", new Collision { gameObject = toucher });
    for (int frame = 0; frame < 3; frame++) line.SendMessage ("Update");
    // A plain new GameObject has a null tag, so it prints as untagged.
    Console.WriteLine ($"{toucher.tag ?? "untagged"} touch: player {player.transform.position}, kinematic {body.isKinematic}, collider {lineCollider.enabled}");
}
menu.Quit ();
