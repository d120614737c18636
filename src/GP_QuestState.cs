/// <summary>
/// Each state's value equals its GP_QuestsSelect counterpart, so an int cast maps one enum to the
/// other for values 1 to 6.
/// </summary>
public enum GP_QuestState {
	STATE_UPCOMING = 1,	//GP_QuestsSelect.SELECT_UPCOMING
	STATE_OPEN = 2,		//GP_QuestsSelect.SELECT_OPEN
	STATE_ACCEPTED = 3,	//GP_QuestsSelect.SELECT_ACCEPTED
	STATE_COMPLETED = 4,	//GP_QuestsSelect.SELECT_COMPLETED
	STATE_EXPIRED = 5,	//GP_QuestsSelect.SELECT_EXPIRED
	STATE_FAILED = 6		//GP_QuestsSelect.SELECT_FAILED
}
