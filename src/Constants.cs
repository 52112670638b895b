/// <summary>
/// Groups the game's enums with AdventuresData, a read-only record of one adventure's goal that
/// Controller.GetAdventuresData builds. The struct keeps its fields private and exposes each
/// through a method of matching name. KillCount and TargetType return the stored arrays themselves,
/// so callers share them. EnemyType values 1 to 9 are the animals that Controller.GetTotalKills
/// sums, and kEnemyNone is 0.
/// </summary>
public static class Constants
{
	public struct AdventuresData
	{
		private string heading;

		private string description;

		private string winMessage;

		/// <summary>
		/// Pairs with killCount by index: entry i is the animal of which killCount[i] must be
		/// killed.
		/// </summary>
		private Constants.EnemyType[] targetType;

		private int[] killCount;

		/// <summary>
		/// Set for each adventure in GetAdventuresData, not from a sum of killCount.
		/// </summary>
		private int totalCount;

		private int bonusValue;

		private Constants.ExtraType extraType;

		private int extraCount;

		public AdventuresData(string heading, string description, int[] killCount, int bonusValue, Constants.EnemyType[] targetType, Constants.ExtraType extraType, int extraCount, int totalCount, string winMessage)
		{
			this.heading = heading;
			this.description = description;
			this.killCount = killCount;
			this.bonusValue = bonusValue;
			this.targetType = targetType;
			this.extraType = extraType;
			this.extraCount = extraCount;
			this.totalCount = totalCount;
			this.winMessage = winMessage;
		}

		public string Heading()
		{
			return this.heading;
		}

		public string Description()
		{
			return this.description;
		}

		public string WinMessage()
		{
			return this.winMessage;
		}

		public int[] KillCount()
		{
			return this.killCount;
		}

		public int TotalCount()
		{
			return this.totalCount;
		}

		public int BonusValue()
		{
			return this.bonusValue;
		}

		public Constants.EnemyType[] TargetType()
		{
			return this.targetType;
		}

		public Constants.ExtraType Extra()
		{
			return this.extraType;
		}

		public int ExtraCount()
		{
			return this.extraCount;
		}
	}

	public enum GameState
	{
		kGameStateNotStarted,
		kGameStateStarted,
		kGameStatePaused,
		kGameStateEnded
	}

	public enum PlayerState
	{
		kPlayerIdle,
		kPlayerDead
	}

	public enum EnemyState
	{
		kEnemyFree,
		kEnemyIdle,
		kEnemyRunning,
		kEnemyDead,
		kEnemyChangingDirection,
		kEnemyAttacking
	}

	public enum CameraState
	{
		kCameraStarting,
		kCameraBack,
		kCameraTop,
		kCameraRotating
	}

	public enum EnemyType
	{
		/// <summary>
		/// Being 0, this is the value every element of a new EnemyType array starts with.
		/// </summary>
		kEnemyNone,
		kEnemyGazelle,
		kEnemyZebra,
		kEnemyGiraffe,
		kEnemyLion,
		kEnemyElephant,
		kEnemyHippo,
		kEnemyRhino,
		kEnemyWarthog,
		kEnemyHyena
	}

	public enum GameType
	{
		kGameTypeNormal,
		kGameTypeAdventures,
		kGameTypeBattles
	}

	public enum AdventuresPanelType
	{
		kAdventuresPanelStart,
		kAdventuresPanelFailed,
		kAdventuresPanelCompleted
	}

	public enum ExtraType
	{
		kExtraNone,
		kExtraMate,
		kExtraSpecialLion,
		kExtraBabyElephant,
		kExtraBabyWarthog,
		/// <summary>
		/// Placed after the real kinds, so its numeric value, 5, is the number of members before
		/// it.
		/// </summary>
		kExtraCount
	}
}
