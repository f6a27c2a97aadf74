/*
 * Runs a turn-based duel between one player unit and one enemy unit, driving the battle text and
 * two HUDs. Setup spawns both units, waits, then enters PLAYERTURN. The attack and heal buttons
 * start coroutines that resolve the player's action and pass to the enemy's timed attack. Turns
 * loop until TakeDamage reports a death, which sets WON or LOST and shows the game-over panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class BattleSystem : MonoBehaviour {
  public GameObject playerPrefab;
  public GameObject enemyPreFab;
  public Transform playerBattleStation;
  public Transform enemyBattleStation;

  Unit playerUnit;
  Unit enemyUnit;
    public Text textBattle;
  public BattleHUD playerHUD;
  public BattleHUD enemyHUD;
  public GameOverScript GameOverScript_2;

  /// <summary>
  /// Also acts as the input gate: the button handlers do anything only while this is PLAYERTURN.
  /// </summary>
  public BattleState state;

  // Start is called before the first frame update
  void Start() {
    state = BattleState.START;
    SetupBattle();
    StartCoroutine(SetupBattle());
  }

  /// <summary>
  /// Shows the win text for WON and the defeat text for any other state, then opens the game-over
  /// panel either way.
  /// </summary>
  void EndBattle() {
    if(state == BattleState.WON) {
      textBattle.text = "you won";
        Gameover();
      } else { 
      textBattle.text = "you were defeated";
        Gameover();
      }
    }

    public void Gameover() {
        GameOverScript_2.Setup();
    }
    IEnumerator SetupBattle() {
    GameObject playerGO = Instantiate(playerPrefab, playerBattleStation);
    playerUnit = playerGO.GetComponent<Unit>();

    GameObject enemyGO = Instantiate(enemyPreFab, enemyBattleStation);
    enemyUnit = enemyGO.GetComponent<Unit>();

    textBattle.text = "a " +enemyUnit.unitName+ " wants to crush you...";
     playerHUD.SetHUD(playerUnit);
     enemyHUD.SetHUD(enemyUnit);
     yield return new WaitForSeconds(2f);

    state = BattleState.PLAYERTURN;
    PlayerTurn();

    }

  IEnumerator EnemyTurn() {
    textBattle.text = enemyUnit.unitName+ " attack";
    yield return new WaitForSeconds(1f);
    // A true return from TakeDamage is treated as the player's defeat.
    bool dead= playerUnit.TakeDamage(enemyUnit.damage);
    playerHUD.SetHP(playerUnit.currentHP);

    yield return new WaitForSeconds(1f);

    if(dead) {
      state = BattleState.LOST;
      EndBattle();
    } else {
      state = BattleState.PLAYERTURN;
      PlayerTurn();
    }
  }

  IEnumerator PlayerAttack() {
    bool dead = enemyUnit.TakeDamage(playerUnit.damage);
    enemyHUD.SetHP(enemyUnit.currentHP);
    textBattle.text = "you attack";

    yield return new WaitForSeconds(2f);
    if(dead) {
      state = BattleState.WON;
      EndBattle();
    } else {
      state = BattleState.ENEMYTURN;
      StartCoroutine(EnemyTurn());
   }
  }
  
  IEnumerator PlayerHeal() {
    playerUnit.Heal(20);
    playerHUD.SetHP(playerUnit.currentHP);
    textBattle.text = "you feel better now";

    yield return new WaitForSeconds(4f);

    state = BattleState.ENEMYTURN;
    StartCoroutine(EnemyTurn());
  }

  
  /// <summary>
  /// Only shows the prompt; the turn goes on when OnAttackBtn or OnHealBtn is called.
  /// </summary>
  void PlayerTurn() {
    textBattle.text = "your turn, choose an option";

  }

  public void OnAttackBtn() {
    if(state != BattleState.PLAYERTURN) {
      return;
    }
    // Leaving PLAYERTURN before the coroutine starts makes later clicks return early, so one turn
    // cannot start two actions.
    state = BattleState.ENEMYTURN;
    StartCoroutine(PlayerAttack());
  }

  public void OnHealBtn() {
    if(state != BattleState.PLAYERTURN) {
      return; 
    }
    state = BattleState.ENEMYTURN;
    StartCoroutine(PlayerHeal());

  }
}
