/// <summary>
/// Battle phases; BattleSystem uses them to gate input and end fights.
/// </summary>
public enum BattleState { START, PLAYERTURN, ENEMYTURN, WON, LOST }
