/*
 * Defines two int-backed enumerations: one sorts journal events into categories, and the other
 * identifies individual journal entries. Each member carries an explicit value, numbered without
 * gaps from zero. The two enums sit in separate namespaces, and neither enum links a log
 * identifier to a group.
 */
namespace ObsaTra.Model
{
	using ObsaTra.Model.DataCtl;

	/// <summary>
	/// Every value is pinned explicitly, so reordering members leaves the numbers unchanged, while
	/// renumbering a member changes what any stored or cast integer means. The trailing comments
	/// repeat each value in decimal and then hex, for example 10 as A and 11 as B.
	/// </summary>
	public enum SystemJournalEventGroup
	{
		/// <summary>
		/// Zero is the value of default(SystemJournalEventGroup), so an unassigned field or a
		/// freshly created array element reads as INVALID.
		/// </summary>
		INVALID = 0,        ///< 0 (0)
		ERROR = 1,        ///< 1 (1)
		WARNING = 2,        ///< 2 (2)
		INFO = 3,        ///< 3 (3)
		EMPTY_INDICATOR = 4,        ///< 4 (4)
		NOTE = 5,        ///< 5 (5)
		ERROR_EXT = 6,        ///< 6 (6)
		SETTINGS = 7,        ///< 7 (7)
		REMOTE_CONTROL = 8,        ///< 8 (8)
		MANUAL_SERVING_QUANTITY = 9,        ///< 9 (9)
		INTERVENTION_BOOKING = 10,        ///< 10 (A)
		/// <summary>
		/// EVENT_GONE is the highest value, 11. Casting a larger int to this enum does not throw;
		/// it yields a value with no named member.
		/// </summary>
		EVENT_GONE = 11,        ///< 11 (B)
	};
}

namespace ObsaTra.Model.DataCtl
{
	/// <summary>
	/// Identifiers run from 0 through 86 with no gaps, each commented in decimal then hex, for
	/// example 16 shows as 10 and 86 as 56. Appending new members from 87 onward keeps every
	/// existing number unchanged.
	/// </summary>
	public enum SystemJournalLogEnum
	{
		/// <summary>
		/// IdNotSet, 0, is what default(SystemJournalLogEnum) yields, so it is the value of any
		/// identifier that was never assigned.
		/// </summary>
		IdNotSet = 0,        ///< 0 (0)
		IdSystemStart = 1,        ///< 1 (1)
		IdApplicationStart = 2,        ///< 2 (2)
		IdWatchdogReset = 3,        ///< 3 (3)
		IdDbError = 4,        ///< 4 (4)
		IdFlowCounterRemoved = 5,        ///< 5 (5)
		IdFlowCounterConnected = 6,        ///< 6 (6)
		IdCanErrorInputOn = 7,        ///< 7 (7)
		IdCanErrorInputOff = 8,        ///< 8 (8)
		IdCanNodeRemoved = 9,        ///< 9 (9)
		IdCanNodeConnected = 10,        ///< 10 (A)
		IdCortexInvalidVersion = 11,        ///< 11 (B)
		IdCanNodeInvalidRevision = 12,        ///< 12 (C)
		IdCanNodeGeneralError = 13,        ///< 13 (D)
		IdCanNodeConfigurationFailed = 14,        ///< 14 (E)
		IdCanConfigurationValueInvalid = 15,        ///< 15 (F)
		/// <summary>
		/// From here the hex column gains a second digit: 16 decimal is 10 hex, so the two columns
		/// read alike only below 10.
		/// </summary>
		IdCanEmergencyInputOn = 16,        ///< 16 (10)
		IdCanEmergencyInputOff = 17,        ///< 17 (11)
		IdCanCleaningInputOn = 18,        ///< 18 (12)
		IdCanCleaningInputOff = 19,        ///< 19 (13)
		IdMaxCreditSizeReached = 20,        ///< 20 (14)
		IdCanMaxWriteAttemptsReached = 21,        ///< 21 (15)
		IdEmptyIndicatorOn = 22,        ///< 22 (16)
		IdEmptyIndicatorValveOn = 23,        ///< 23 (17)
		IdLoginRescuePin = 24,        ///< 24 (18)
		IdMdbRetransferFailed = 25,        ///< 25 (19)
		IdDeviceOffline = 26,        ///< 26 (1A)
		IdDeviceOnline = 27,        ///< 27 (1B)
		IdDeviceInvalidData = 28,        ///< 28 (1C)
		IdFlowCounterAdjusted = 29,        ///< 29 (1D)
		IdValveAdjusted = 30,        ///< 30 (1E)
		IdPumpAdjusted = 31,        ///< 31 (1F)
		IdRemotePauseStart = 32,        ///< 32 (20)
		IdRemotePauseEnd = 33,        ///< 33 (21)
		IdSystemTimeSetBefore = 34,        ///< 34 (22)
		IdSystemTimeSetAfter = 35,        ///< 35 (23)
		IdScaleRemoved = 36,        ///< 36 (24)
		IdScaleConnected = 37,        ///< 37 (25)
		IdCanFlowAmountMl = 38,        ///< 38 (26)
		IdCashTransmissionFailed = 39,        ///< 39 (27)
		IdValveTestOn = 40,        ///< 40 (28)
		IdValveTestOff = 41,        ///< 41 (29)
		IdSlaveInOfflineState = 42,        ///< 42 (2A)
		IdRebootServerTerminated = 43,        ///< 43 (2B)
		IdHotelCashNotAlive = 44,        ///< 44 (2C)
		IdHotelCashChargeError = 45,        ///< 45 (2D)
		IdFlowCounterStateChanged = 46,        ///< 46 (2E)
		IdWorkingDataDeleted = 47,        ///< 47 (2F)
		IdKeyAmountChanged = 48,        ///< 48 (30)
		IdCreditDeleted = 49,        ///< 49 (31)
		IdAllCreditsDeleted = 50,        ///< 50 (32)
		IdScaleAdjusted = 51,        ///< 51 (33)
		IdValveOpened = 52,        ///< 52 (34)
		IdValveClosed = 53,        ///< 53 (35)
		IdTransponderAssignationChanged = 54,        ///< 54 (36)
		IdNewUserCreated = 55,        ///< 55 (37)
		IdAccessCodeAssigned = 56,        ///< 56 (38)
		IdPourerServingChanged = 57,        ///< 57 (39)
		IdCanDisplayUpdate = 58,        ///< 58 (3A)
		IdSystemTimeChanged = 59,        ///< 59 (3B)
		IdTempSensorWarning = 60,        ///< 60 (3C)
		IdTempSensorError = 61,        ///< 61 (3D)
		IdCanFailureWarning = 62,        ///< 62 (3E)
		IdCanFailureError = 63,        ///< 63 (3F)
		IdMovedOrphanedEntryToJournal = 64,        ///< 64 (40)
		IdZeroTapLineCommand = 65,        ///< 65 (41)
		IdTapLineBilledMarkerCommand = 66,        ///< 66 (42)
		IdCanNodeNotConnected = 67,        ///< 67 (43)
		IdDeletedArchivedBills = 68,        ///< 68 (44)
		IdDeletedTransactionJournal = 69,        ///< 69 (45)
		IdDeleteSystemJournal = 70,        ///< 70 (46)
		IdDeleteTapJournal = 71,        ///< 71 (47)
		IdUserGroupChanged = 72,        ///< 72 (48)
		IdSlaveReconnected = 73,        ///< 73 (49)
		IdScaleFailure = 74,        ///< 74 (4A)
		IdScaleFailureGone = 75,        ///< 75 (4B)
		IdScaleStateChanged = 76,        ///< 76 (4C)
		IdScaleDoorStateChanged = 77,        ///< 77 (4D)
		IdCreditAutostartBlocked = 78,        ///< 78 (4E)
		IdMdbCardCharged = 79,        ///< 79 (4F)
		IdCashNoResponse = 80,        ///< 80 (50)
		IdCashRejected = 81,        ///< 81 (51)
		IdCashOverloaded = 82,        ///< 82 (52)
		IdCashPermanentDisabled = 83,        ///< 83 (53)
		IdCanNodeTestDone = 84,        ///< 84 (54)
		IdCanNodeTestFailed = 85,        ///< 85 (55)
		/// <summary>
		/// IdSscDbUpload is the last and largest value. Enum.IsDefined returns false for any int
		/// above 86 or below 0, while a plain cast of such an int still succeeds without a named
		/// member.
		/// </summary>
		IdSscDbUpload = 86,        ///< 86 (56)
	};
}
