/*
 * Feeds Program.Main scripted console lines and checks the text it prints for scene loads, menu
 * moves, the mouse picture and full battles. Each Play swaps in fresh console streams, and Main
 * returns once the input runs out or the game quits.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// Runs the game as the example joins it: types the lines and reads what the console shows.
public class GameTests {
  static string Play(params string[] lines) {
    var screen = new StringWriter();
    Console.SetOut(screen);
    Console.SetIn(new StringReader(string.Join("\n", lines)));
    Program.Main();
    return screen.ToString();
  }

  static string Lines(params string[] lines) => string.Join("\n", lines);

  /// <summary>
  /// Two jugar lines go from MenuInicial through MenuPrincipal to SampleScene, then the same battle
  /// button is typed 16 times, one second each.
  /// </summary>
  static string[] Battle(string button) => new[] { "jugar", "jugar" }.Concat(Enumerable.Repeat(button, 16)).ToArray();

  [Fact]
  public void JugarLoadsTheNextSceneAndSalirEnds() {
    Assert.Contains(Lines("Scene: MenuPrincipal", "Back star hidden", "Scene: SampleScene"), Play("jugar", "jugar"));
    var quit = Play("jugar", "salir", "jugar");
    Assert.Contains("saliendo...", quit);
    // Salir ends the loop, so the third jugar is never read.
    Assert.DoesNotContain("SampleScene", quit);
  }

  [Fact]
  public void ArrowsMoveTheStarAndXOrAClickOnTheSelectedButtonLoadsItsScene() {
    Assert.Contains(Lines("Back plays a sound", "Battle star hidden", "Back star shown", "Back plays a sound", "Scene: MenuInicial"),
      Play("jugar", "Back", "DownArrow", "X"));
    Assert.Contains(Lines("Battle plays a sound", "Scene: SampleScene"), Play("jugar", "Battle"));
  }

  [Fact]
  public void TheMouseMovesThePicture() {
    Assert.Contains("Weapons picture moved to (450, 350)", Play("mouse 400 300"));
  }

  [Fact]
  public void AttackingEveryTurnWinsOnceTheEnemyIsAtZeroAClickDuringTheWaitIsIgnoredAndRestartRebuildsTheBattle() {
    // The Goblin's 20 HP drops by 10 per attack, to 10 and then 0, while one hit of 25 leaves the
    // Hero at 5.
    Assert.Contains(Lines("Enemy HP: 10", "Dialogue: you attack", "Dialogue: Goblin attack", "Player HP: 5",
      "Dialogue: your turn, choose an option", "Enemy HP: 0", "Dialogue: you attack", "Dialogue: you won", "Game over shown",
      "Scene: SampleScene", "Game over hidden", "Dialogue: a Goblin wants to crush you...", "Player name: Hero", "Player HP: 30"),
      Play(Battle("attack").Append("restart").ToArray()));
  }

  [Fact]
  public void HealingEveryTurnStopsAtMaxHPAndLoses() {
    // Healed to 25, one Goblin hit of 25 leaves the Hero at 0.
    Assert.Contains(Lines("Dialogue: you feel better now", "Dialogue: Goblin attack", "Player HP: 5",
      "Dialogue: your turn, choose an option", "Player HP: 25", "Dialogue: you feel better now", "Dialogue: Goblin attack",
      "Player HP: 0", "Dialogue: you were defeated", "Game over shown"), Play(Battle("heal")));
  }
}
