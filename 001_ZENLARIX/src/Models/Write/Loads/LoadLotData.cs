/*
 * Holds the grower, field, variety and farming-type selections that identify the lot a load comes
 * from. Each property setter skips the assignment and the notification when the value is
 * unchanged. ValidateModelInternal rejects the lot when any identifying ID is still 0 or the
 * farming type is Invalid, and otherwise defers to the base EditableModel validation.
 */
namespace ZENLARIX.Models.Write.Loads;

public class LoadLotData : EditableModel {

    /// <summary>
    /// All fields are non-nullable, so an unset ID reads as 0. Validation uses 0 to detect a
    /// missing selection.
    /// </summary>
    private int _mGrowerID;
    private int _mCropYear;
    private int _mGrowerInformationID;
    private int _mFieldID;
    private int _mFieldInformationID;
    private int _mStaticVarietyID;
    private FarmingType _mFarmingTypeID;

    public int GrowerID {
        get => this._mGrowerID;
        set {
            // Reassigning the current value, including 0, raises no notification; the same guard
            // appears in every setter.
            if (this._mGrowerID == value) {
                return;
            }

            this._mGrowerID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int CropYear {
        get => this._mCropYear;
        set {
            if (this._mCropYear == value) {
                return;
            }

            this._mCropYear = value;
            this.NotifyPropertyChanged();
        }
    }

    public int GrowerInformationID {
        get => this._mGrowerInformationID;
        set {
            if (this._mGrowerInformationID == value) {
                return;
            }

            this._mGrowerInformationID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int FieldID {
        get => this._mFieldID;
        set {
            if (this._mFieldID == value) {
                return;
            }

            this._mFieldID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int FieldInformationID {
        get => this._mFieldInformationID;
        set {
            if (this._mFieldInformationID == value) {
                return;
            }

            this._mFieldInformationID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int StaticVarietyID {
        get => this._mStaticVarietyID;
        set {
            if (this._mStaticVarietyID == value) {
                return;
            }

            this._mStaticVarietyID = value;
            this.NotifyPropertyChanged();
        }
    }

    public FarmingType FarmingTypeID {
        get => this._mFarmingTypeID;
        set {
            if (this._mFarmingTypeID == value) {
                return;
            }

            this._mFarmingTypeID = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Returns a single missing-input error without naming which selection is absent. For example,
    /// a lot with GrowerID 12 but FieldID 0 fails with ErrorMissingRequiredInput.
    /// </summary>
    protected override ValidationError ValidateModelInternal() {
        // CropYear is not among the required values and may stay 0 without failing this check.
        if (this.GrowerID == 0 ||
            this.GrowerInformationID == 0 ||
            this.FieldID == 0 ||
            this.FieldInformationID == 0 ||
            this.StaticVarietyID == 0 ||
            this.FarmingTypeID == FarmingType.Invalid) {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }

        // Base rules are consulted only when every required selection is present.
        return base.ValidateModelInternal();
    }

}
