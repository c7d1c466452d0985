/// <summary>
/// Eight enums that share the same seven levels, one enum for each counted statistic: coins of each
/// kind, meters, game starts, chocolate and shields. Since no values are given, level1 is 0 and
/// level7 is 6.
/// </summary>
public enum coinsAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}

public enum goldCoinsAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}

public enum silverCoinsAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}

public enum bronzeCoinsAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}

public enum metersAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}

public enum startGameAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}

public enum chocolateAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}

public enum shieldAchievement {
	level1,
	level2,
	level3,
	level4,
	level5,
	level6,
	level7
}
