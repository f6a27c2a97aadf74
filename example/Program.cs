// Plays the editor's part: lays out the scenes, then turns each line into input and one second.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Maps each typed name to the button's owning object and handler; each scene builder clears it
/// first, so only the current scene's names answer.
/// </summary>
public static class Program {
  // The loaded scene's buttons; a hidden one takes no click.
  static readonly Dictionary<string, (GameObject owner, Action click)> buttons = new();

  public static void Main() {
    // Reset because the flag is static and Main may run again in one process, as the tests do; a
    // leftover true would skip every line.
    Application.quitRequested = false;
    // List order gives the build indices 0, 1 and 2 that MenuButton's scene numbers use;
    // LoadScene(0) lays out MenuInicial at once.
    SceneManager.scenes = new() { ("MenuInicial", MenuInicial), ("MenuPrincipal", MenuPrincipal), ("SampleScene", SampleScene) };
    SceneManager.LoadScene(0);
    string line;
    while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
      var words = line.Split(' ');
      // A button name wins over a key name; a hidden owner's name falls through to the later
      // checks and gets the help line.
      if (buttons.TryGetValue(line, out var button) && button.owner.activeSelf) {
        button.click();
      } else if (Enum.IsDefined(typeof(KeyCode), line)) {
        // The first of the four frames below clears keysDown after its Update pass, so only that
        // pass sees the key.
        Input.keysDown.Add(Enum.Parse<KeyCode>(line));
      } else if (words.Length == 3 && words[0] == "mouse") {
        Input.mousePosition = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
      } else if (line != "") {
        Console.WriteLine("type UpArrow, DownArrow, X, mouse X Y or " + string.Join(", ", buttons.Keys));
      }
      // Four frames of 0.25 s add exactly one second, so a wait of up to one second begun by this
      // line's click ends in the fourth frame, before the next line is read.
      for (int frame = 0; frame < 4; frame++) {
        Engine.Frame(0.25f);
      }
    }
  }

  static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

  static void Button(string name, Component owner, Action click) => buttons[name] = (owner.gameObject, click);

  static void MenuInicial() {
    buttons.Clear();
    var menu = Add<MenuInicial>("Start menu");
    Button("jugar", menu, menu.jugar);
    Button("salir", menu, menu.Salir);
    var picture = Add<RectTransform>("Weapons picture").gameObject.AddComponent<maus>();
    typeof(maus).GetField("movementQuantity", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(picture, 100f);
  }

  static void MenuPrincipal() {
    buttons.Clear();
    var menu = Add<menuPrincipal>("Main menu");
    Button("jugar", menu, menu.jugar);
    Button("salir", menu, menu.Salir);
    MenuButton("Battle", 0, 2);
    MenuButton("Back", 1, 0);
  }

  static void MenuButton(string name, int valornecesario, int scene) {
    var button = Add<botones>(name);
    button.sonido = button.gameObject.AddComponent<AudioSource>();
    button.estrella = new GameObject(name + " star");
    button.valornecesario = valornecesario;
    button.Numerodeescena = scene;
    Button(name, button, button.funcion);
  }

  static void SampleScene() {
    buttons.Clear();
    var battle = Add<BattleSystem>("Battle");
    // The Hero's 10 damage takes the Goblin from 20 to 10 HP, and the Goblin's 25 takes the Hero
    // from 30 to 5.
    battle.playerPrefab = Fighter("Hero", 10, 30);
    battle.enemyPreFab = Fighter("Goblin", 25, 20);
    battle.playerBattleStation = Add<Transform>("Player station");
    battle.enemyBattleStation = Add<Transform>("Enemy station");
    battle.textBattle = Add<Text>("Dialogue");
    battle.playerHUD = HUD("Player");
    battle.enemyHUD = HUD("Enemy");
    var gameOver = battle.GameOverScript_2 = Add<GameOverScript>("Game over");
    // Hidden at first, so the engine calls no Start or Update on it and the restart name is
    // refused until it is shown.
    gameOver.gameObject.SetActive(false);
    Button("attack", battle, battle.OnAttackBtn);
    Button("heal", battle, battle.OnHealBtn);
    Button("restart", gameOver, gameOver.RestartButton);
  }

  static GameObject Fighter(string name, int damage, int hp) {
    var unit = Add<Unit>(name);
    unit.unitName = name;
    unit.damage = damage;
    unit.maxHP = unit.currentHP = hp;
    return unit.gameObject;
  }

  static BattleHUD HUD(string side) {
    var hud = Add<BattleHUD>(side + " HUD");
    hud.nameText = Add<Text>(side + " name");
    hud.hpText = Add<Text>(side + " HP");
    return hud;
  }
}
