/*
 * Holds three read-side models for a plant run. Each setter in Run and RunAudit compares the new
 * value with the stored one and calls NotifyPropertyChanged only when they differ. Computed
 * properties have no backing field, so the setter of the value they depend on also raises their
 * names. For example, the RunStatus setter raises RunStatusDescription, and the Runtimes setter
 * raises StartDTS, EndDTS and TotalRuntimeSeconds. RunAudit keeps flattened run values with stored
 * start and end times plus audit key, time and user. RunContractLink is a plain class with no
 * notifications that pairs a run's weight share with a contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriteLor.Utilities;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// Most values are set from outside, but StartDTS, EndDTS and TotalRuntimeSeconds are recomputed
/// from Runtimes on every read. Those three throw if Runtimes is still null.
/// </summary>
public class Run : TagModel, IIncomingLotModel
{
	private int _id;

	public int ID
	{
		get
		{
			return _id;
		}
		set
		{
			if (_id != value)
			{
				_id = value;
				NotifyPropertyChanged("ID");
			}
		}
	}

	private int _cropYear;

	public int CropYear
	{
		get
		{
			return _cropYear;
		}
		set
		{
			if (_cropYear != value)
			{
				_cropYear = value;
				NotifyPropertyChanged("CropYear");
			}
		}
	}

	private int _plantID;

	public int PlantID
	{
		get
		{
			return _plantID;
		}
		set
		{
			if (_plantID != value)
			{
				_plantID = value;
				NotifyPropertyChanged("PlantID");
			}
		}
	}

	private string _plantDescription;

	public string PlantDescription
	{
		get
		{
			return _plantDescription;
		}
		set
		{
			// The comparison is ordinal, so a case-only edit counts as a change. Null replacing
			// null raises nothing, but null replaced by an empty string does.
			if (!string.Equals(_plantDescription, value, StringComparison.Ordinal))
			{
				_plantDescription = value;
				NotifyPropertyChanged("PlantDescription");
			}
		}
	}

	private int _growerID;

	public int GrowerID
	{
		get
		{
			return _growerID;
		}
		set
		{
			if (_growerID != value)
			{
				_growerID = value;
				NotifyPropertyChanged("GrowerID");
			}
		}
	}

	private int _growerInformationID;

	public int GrowerInformationID
	{
		get
		{
			return _growerInformationID;
		}
		set
		{
			if (_growerInformationID != value)
			{
				_growerInformationID = value;
				NotifyPropertyChanged("GrowerInformationID");
			}
		}
	}

	private string _growerName;

	public string GrowerName
	{
		get
		{
			return _growerName;
		}
		set
		{
			if (!string.Equals(_growerName, value, StringComparison.Ordinal))
			{
				_growerName = value;
				NotifyPropertyChanged("GrowerName");
			}
		}
	}

	private int _fieldID;

	public int FieldID
	{
		get
		{
			return _fieldID;
		}
		set
		{
			if (_fieldID != value)
			{
				_fieldID = value;
				NotifyPropertyChanged("FieldID");
			}
		}
	}

	private int _fieldInformationID;

	public int FieldInformationID
	{
		get
		{
			return _fieldInformationID;
		}
		set
		{
			if (_fieldInformationID != value)
			{
				_fieldInformationID = value;
				NotifyPropertyChanged("FieldInformationID");
			}
		}
	}

	private string _fieldName;

	public string FieldName
	{
		get
		{
			return _fieldName;
		}
		set
		{
			if (!string.Equals(_fieldName, value, StringComparison.Ordinal))
			{
				_fieldName = value;
				NotifyPropertyChanged("FieldName");
			}
		}
	}

	private int? _defaultHandlerID;

	public int? DefaultHandlerID
	{
		get
		{
			return _defaultHandlerID;
		}
		set
		{
			// A lifted comparison on int? treats null and null as equal and null versus 0 as
			// different, so clearing or setting a handler ID always notifies.
			if (_defaultHandlerID != value)
			{
				_defaultHandlerID = value;
				NotifyPropertyChanged("DefaultHandlerID");
			}
		}
	}

	private int? _defaultHandlerInformationID;

	public int? DefaultHandlerInformationID
	{
		get
		{
			return _defaultHandlerInformationID;
		}
		set
		{
			if (_defaultHandlerInformationID != value)
			{
				_defaultHandlerInformationID = value;
				NotifyPropertyChanged("DefaultHandlerInformationID");
			}
		}
	}

	private string _defaultHandlerName;

	public string DefaultHandlerName
	{
		get
		{
			return _defaultHandlerName;
		}
		set
		{
			if (!string.Equals(_defaultHandlerName, value, StringComparison.Ordinal))
			{
				_defaultHandlerName = value;
				NotifyPropertyChanged("DefaultHandlerName");
			}
		}
	}

	private int _staticVarietyID;

	public int StaticVarietyID
	{
		get
		{
			return _staticVarietyID;
		}
		set
		{
			if (_staticVarietyID != value)
			{
				_staticVarietyID = value;
				NotifyPropertyChanged("StaticVarietyID");
			}
		}
	}

	private string _varietyDescription;

	public string VarietyDescription
	{
		get
		{
			return _varietyDescription;
		}
		set
		{
			if (!string.Equals(_varietyDescription, value, StringComparison.Ordinal))
			{
				_varietyDescription = value;
				NotifyPropertyChanged("VarietyDescription");
			}
		}
	}

	private ProductType _preferredRunProductType;

	public ProductType PreferredRunProductTypeID
	{
		get
		{
			return _preferredRunProductType;
		}
		set
		{
			// The description is raised before the ID itself because the description has no field
			// of its own. Without that name, bound views would keep the old text.
			if (_preferredRunProductType != value)
			{
				_preferredRunProductType = value;
				NotifyPropertyChanged("PreferredRunProductTypeDescription");
				NotifyPropertyChanged("PreferredRunProductTypeID");
			}
		}
	}

	/// <summary>
	/// Recomputed on each read from the current enum value, so it stays in step with
	/// PreferredRunProductTypeID without storage.
	/// </summary>
	public string PreferredRunProductTypeDescription => PreferredRunProductTypeID.GetEnumDescription();

	private FarmingType _farmingType;

	public FarmingType FarmingTypeID
	{
		get
		{
			return _farmingType;
		}
		set
		{
			if (_farmingType != value)
			{
				_farmingType = value;
				NotifyPropertyChanged("FarmingTypeDescription");
				NotifyPropertyChanged("FarmingTypeID");
			}
		}
	}

	public string FarmingTypeDescription => FarmingTypeID.GetEnumDescription();

	private RunStatus _runStatus;

	public RunStatus RunStatus
	{
		get
		{
			return _runStatus;
		}
		set
		{
			if (_runStatus != value)
			{
				_runStatus = value;
				NotifyPropertyChanged("RunStatusDescription");
				NotifyPropertyChanged("RunStatus");
			}
		}
	}

	public string RunStatusDescription => RunStatus.GetEnumDescription();

	private int? _validatedRunInfoID;

	public int? ValidatedRunInfoID
	{
		get
		{
			return _validatedRunInfoID;
		}
		set
		{
			if (_validatedRunInfoID != value)
			{
				_validatedRunInfoID = value;
				// IsValidated depends only on this ID. Assigning ValidatedRunInfo alone never
				// changes it or raises IsValidated.
				NotifyPropertyChanged("IsValidated");
				NotifyPropertyChanged("ValidatedRunInfoID");
			}
		}
	}

	private ValidatedRunInfo _validatedRunInfo;

	public ValidatedRunInfo ValidatedRunInfo
	{
		get
		{
			return _validatedRunInfo;
		}
		set
		{
			// The static object.Equals treats two nulls as unchanged; otherwise it defers to the
			// type's own Equals.
			if (!Equals(_validatedRunInfo, value))
			{
				_validatedRunInfo = value;
				NotifyPropertyChanged("ValidatedRunInfo");
			}
		}
	}

	public bool IsValidated => ValidatedRunInfoID.HasValue;

	private IEnumerable<Runtime> _runtimes;

	public IEnumerable<Runtime> Runtimes
	{
		get
		{
			return _runtimes;
		}
		set
		{
			// Only assigning a different sequence raises the derived names. Changing items inside
			// the current collection notifies none of StartDTS, EndDTS or TotalRuntimeSeconds.
			if (!Equals(_runtimes, value))
			{
				_runtimes = value;
				NotifyPropertyChanged("StartDTS");
				NotifyPropertyChanged("EndDTS");
				NotifyPropertyChanged("TotalRuntimeSeconds");
				NotifyPropertyChanged("Runtimes");
			}
		}
	}

	/// <summary>
	/// The earliest start among all runtimes: with starts at 08:00 and 06:30 it returns 06:30. An
	/// empty sequence throws, because Min on a non-nullable value has no result.
	/// </summary>
	public DateTimeOffset StartDTS => Runtimes.Select((Runtime f) => f.StartDTS).Min();

	public DateTimeOffset? EndDTS
	{
		get
		{
			// If any runtime is still open, meaning it has no end, the run has no end and null is
			// returned.
			if (!Runtimes.Any((Runtime f) => !f.EndDTS.HasValue))
			{
				// With ends at 10:00 and 12:00 this gives 12:00. For an empty sequence,
				// DefaultIfEmpty yields one null and Max returns null, so no runtimes also means
				// no end.
				return Runtimes.Select((Runtime f) => f.EndDTS).DefaultIfEmpty().Max();
			}
			return null;
		}
	}

	/// <summary>
	/// Stored separately and not derived from Runtimes, so it can differ from TotalRuntimeSeconds.
	/// </summary>
	private TimeSpan _totalRuntime;

	public TimeSpan TotalRuntime
	{
		get
		{
			return _totalRuntime;
		}
		set
		{
			if (!TimeSpan.Equals(_totalRuntime, value))
			{
				_totalRuntime = value;
				// TotalRuntimeDisplay, TotalHours and PartialHourMinutes are all computed from
				// this value, so each is raised here.
				NotifyPropertyChanged("TotalRuntimeDisplay");
				NotifyPropertyChanged("TotalHours");
				NotifyPropertyChanged("PartialHourMinutes");
				NotifyPropertyChanged("TotalRuntime");
			}
		}
	}

	/// <summary>
	/// Whole hours then the minutes component, seconds dropped. For 26 h 5 min 40 s, TotalHours is
	/// about 26.09, which floors to 26, giving "26:05". Hours above 99 print with more digits.
	/// </summary>
	public string TotalRuntimeDisplay => $"{(int)Math.Floor(TotalRuntime.TotalHours):00}:{PartialHourMinutes:00}";

	public int TotalHours => (int)Math.Floor(TotalRuntime.TotalHours);

	/// <summary>
	/// The Minutes component (0–59 for positive spans), not TotalMinutes; whole hours are carried
	/// by TotalHours.
	/// </summary>
	public int PartialHourMinutes => TotalRuntime.Minutes;

	/// <summary>
	/// An open runtime is measured to DateTimeOffset.Now, so the value grows between reads. Each
	/// span is truncated to whole seconds before summing: 90.7 s and 30.4 s give 120. With no
	/// runtimes, DefaultIfEmpty gives 0, so shown inputs never produce null. A sum past
	/// int.MaxValue throws OverflowException.
	/// </summary>
	public int? TotalRuntimeSeconds => Runtimes.Select((Runtime f) => (int)((f.EndDTS ?? DateTimeOffset.Now) - f.StartDTS).TotalSeconds).DefaultIfEmpty()
		.Sum();

	private decimal? _varietyAverageTurnoutPercentage;

	public decimal? VarietyAverageTurnoutPercentage
	{
		get
		{
			return _varietyAverageTurnoutPercentage;
		}
		set
		{
			if (_varietyAverageTurnoutPercentage != value)
			{
				_varietyAverageTurnoutPercentage = value;
				NotifyPropertyChanged("VarietyAverageTurnoutPercentage");
			}
		}
	}

	private int _siteID;

	public int SiteID
	{
		get
		{
			return _siteID;
		}
		set
		{
			if (_siteID != value)
			{
				_siteID = value;
				NotifyPropertyChanged("SiteID");
			}
		}
	}

	private string _siteDescription;

	public string SiteDescription
	{
		get
		{
			return _siteDescription;
		}
		set
		{
			if (!string.Equals(_siteDescription, value, StringComparison.Ordinal))
			{
				_siteDescription = value;
				NotifyPropertyChanged("SiteDescription");
			}
		}
	}

	private int _binCount;

	public int BinCount
	{
		get
		{
			return _binCount;
		}
		set
		{
			if (_binCount != value)
			{
				_binCount = value;
				NotifyPropertyChanged("BinCount");
			}
		}
	}

	private decimal _binWeightLbs;

	public decimal BinWeight
	{
		get
		{
			return _binWeightLbs;
		}
		set
		{
			// decimal.Equals compares numerically, so 1.0 replacing 1.00 raises nothing and the
			// stored scale stays as it was.
			if (!decimal.Equals(_binWeightLbs, value))
			{
				_binWeightLbs = value;
				NotifyPropertyChanged("BinWeight");
			}
		}
	}

	private decimal _fieldWeightLbs;

	public decimal FieldWeight
	{
		get
		{
			return _fieldWeightLbs;
		}
		set
		{
			if (!decimal.Equals(_fieldWeightLbs, value))
			{
				_fieldWeightLbs = value;
				NotifyPropertyChanged("FieldWeight");
			}
		}
	}

	private decimal _turnout;

	public decimal Turnout
	{
		get
		{
			return _turnout;
		}
		set
		{
			if (!decimal.Equals(_turnout, value))
			{
				_turnout = value;
				NotifyPropertyChanged("Turnout");
			}
		}
	}

	/// <summary>
	/// Stored as a byte, so only 0–255 fit.
	/// </summary>
	private byte _tableConstantID;

	public byte TableConstantID
	{
		get
		{
			return _tableConstantID;
		}
		set
		{
			if (_tableConstantID != value)
			{
				_tableConstantID = value;
				NotifyPropertyChanged("TableConstantID");
			}
		}
	}

	/// <summary>
	/// Reports the tag entity type as Run for the TagModel base.
	/// </summary>
	public override TagEntityTypes TagEntityType => TagEntityTypes.Run;
}
/// <summary>
/// Unlike Run, StartDTS and EndDTS here are plain stored values, and there is one HandlerName in
/// place of the default handler fields. PK, AuditDTS, UserID and UserFullName add the audit
/// record's own key, time and user.
/// </summary>
public class RunAudit : AuditableModel
{
	private int _id;

	public int ID
	{
		get
		{
			return _id;
		}
		set
		{
			if (_id != value)
			{
				_id = value;
				NotifyPropertyChanged("ID");
			}
		}
	}

	private int _cropYear;

	public int CropYear
	{
		get
		{
			return _cropYear;
		}
		set
		{
			if (_cropYear != value)
			{
				_cropYear = value;
				NotifyPropertyChanged("CropYear");
			}
		}
	}

	private string _plantDescription;

	public string PlantDescription
	{
		get
		{
			return _plantDescription;
		}
		set
		{
			if (!string.Equals(_plantDescription, value, StringComparison.Ordinal))
			{
				_plantDescription = value;
				NotifyPropertyChanged("PlantDescription");
			}
		}
	}

	private string _growerName;

	public string GrowerName
	{
		get
		{
			return _growerName;
		}
		set
		{
			if (!string.Equals(_growerName, value, StringComparison.Ordinal))
			{
				_growerName = value;
				NotifyPropertyChanged("GrowerName");
			}
		}
	}

	private string _fieldName;

	public string FieldName
	{
		get
		{
			return _fieldName;
		}
		set
		{
			if (!string.Equals(_fieldName, value, StringComparison.Ordinal))
			{
				_fieldName = value;
				NotifyPropertyChanged("FieldName");
			}
		}
	}

	private string _handlerName;

	public string HandlerName
	{
		get
		{
			return _handlerName;
		}
		set
		{
			if (!string.Equals(_handlerName, value, StringComparison.Ordinal))
			{
				_handlerName = value;
				NotifyPropertyChanged("HandlerName");
			}
		}
	}

	private string _varietyDescription;

	public string VarietyDescription
	{
		get
		{
			return _varietyDescription;
		}
		set
		{
			if (!string.Equals(_varietyDescription, value, StringComparison.Ordinal))
			{
				_varietyDescription = value;
				NotifyPropertyChanged("VarietyDescription");
			}
		}
	}

	private ProductType _preferredRunProductType;

	public ProductType PreferredRunProductTypeID
	{
		get
		{
			return _preferredRunProductType;
		}
		set
		{
			if (_preferredRunProductType != value)
			{
				_preferredRunProductType = value;
				NotifyPropertyChanged("PreferredRunProductTypeDescription");
				NotifyPropertyChanged("PreferredRunProductTypeID");
			}
		}
	}

	public string PreferredRunProductTypeDescription => PreferredRunProductTypeID.GetEnumDescription();

	private FarmingType _farmingType;

	public FarmingType FarmingTypeID
	{
		get
		{
			return _farmingType;
		}
		set
		{
			if (_farmingType != value)
			{
				_farmingType = value;
				NotifyPropertyChanged("FarmingTypeDescription");
				NotifyPropertyChanged("FarmingTypeID");
			}
		}
	}

	public string FarmingTypeDescription => FarmingTypeID.GetEnumDescription();

	private RunStatus _runStatus;

	public RunStatus RunStatus
	{
		get
		{
			return _runStatus;
		}
		set
		{
			if (_runStatus != value)
			{
				_runStatus = value;
				NotifyPropertyChanged("RunStatusDescription");
				NotifyPropertyChanged("RunStatus");
			}
		}
	}

	public string RunStatusDescription => RunStatus.GetEnumDescription();

	private DateTimeOffset _startDateTime;

	public DateTimeOffset StartDTS
	{
		get
		{
			return _startDateTime;
		}
		set
		{
			// DateTimeOffset.Equals compares instants, so the same moment with a different offset
			// counts as unchanged and the old offset is kept.
			if (!DateTimeOffset.Equals(_startDateTime, value))
			{
				_startDateTime = value;
				NotifyPropertyChanged("StartDTS");
			}
		}
	}

	private DateTimeOffset? _endDateTime;

	public DateTimeOffset? EndDTS
	{
		get
		{
			return _endDateTime;
		}
		set
		{
			// The lifted != on DateTimeOffset? also compares instants; null versus a value is a
			// change.
			if (_endDateTime != value)
			{
				_endDateTime = value;
				NotifyPropertyChanged("EndDTS");
			}
		}
	}

	private int? _pk;

	public int? PK
	{
		get
		{
			return _pk;
		}
		set
		{
			if (_pk != value)
			{
				_pk = value;
				NotifyPropertyChanged("PK");
			}
		}
	}

	private DateTimeOffset _dts;

	public DateTimeOffset AuditDTS
	{
		get
		{
			return _dts;
		}
		set
		{
			// As with StartDTS, a new offset for the same instant is not stored.
			if (!DateTimeOffset.Equals(_dts, value))
			{
				_dts = value;
				NotifyPropertyChanged("AuditDTS");
			}
		}
	}

	private int _userId;

	public int UserID
	{
		get
		{
			return _userId;
		}
		set
		{
			if (_userId != value)
			{
				_userId = value;
				NotifyPropertyChanged("UserID");
			}
		}
	}

	private string _userFullName;

	public string UserFullName
	{
		get
		{
			return _userFullName;
		}
		set
		{
			if (!string.Equals(_userFullName, value, StringComparison.Ordinal))
			{
				_userFullName = value;
				NotifyPropertyChanged("UserFullName");
			}
		}
	}
}
/// <summary>
/// Plain auto-properties with no change notification, unlike the two models above.
/// </summary>
public class RunContractLink
{
	public int ID { get; set; }

	public int RunID { get; set; }

	public ZENLARIX.Models.Read.Growers.Contract Contract { get; set; }

	public int CropYear { get; set; }

	public decimal RunAssignedWeightLbs { get; set; }

	/// <summary>
	/// The contract's assigned weight minus this run's share, for example 10,000 − 2,500 = 7,500
	/// lbs assigned to other runs. It is negative when the run's share exceeds the contract total
	/// and throws when Contract is null.
	/// </summary>
	public decimal OtherRunAssignedWeightLbs => Contract.AssignedWeightLbs - RunAssignedWeightLbs;
}
