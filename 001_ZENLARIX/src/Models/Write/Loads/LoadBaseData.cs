/*
 * Holds the editable header values for a load (crop year, site, handler, contract, delivery driver
 * and truck, delivery time, harvest date, bill of lading) and decides whether they are complete
 * enough to accept. Each property setter stores a new value and calls NotifyPropertyChanged only
 * when the value actually differs, so listeners see one notification per real change.
 * ValidateTagModelInternal runs its own checks in a fixed order and returns the first
 * ValidationError it finds. It hands off to the base implementation only when every local rule
 * passes.
 */
using System;
using System.Text.Json.Serialization;
using ZENLARIX.Utilities.DateOnlyHelper;

namespace ZENLARIX.Models.Write.Loads;

public class LoadBaseData : TagModel {

    /// <summary>
    /// Backing fields start at their type defaults. The non-nullable ints are 0, which validation
    /// reads as missing for the delivery driver and truck. The nullable IDs and HarvestDate start
    /// as null.
    /// </summary>
    private int _mCropYear;
    private int _mSiteID;
    private TrailerConfigurationType _mTrailerConfigurationTypeID;
    private int? _mHandlerID;
    private int? _mHandlerInformationID;
    private ProductType _mPreferredRunProductTypeID;
    private int? _mContractID;
    private int _mDeliveryDriverID;
    private int _mDeliveryTruckID;
    private DateTimeOffset _mDeliveryDateTime;
    private DateOnly? _mHarvestDate;
    private string _mBillOfLadingNumber;
    private bool _mIsEndOfLot;

    public int CropYear {
        get => this._mCropYear;
        set {
            // Assigning the current value returns early without a notification. Every setter below
            // repeats this guard, so a setter that drops it would notify on no-op assignments
            // while the rest do not.
            if (this._mCropYear == value) {
                return;
            }

            this._mCropYear = value;
            this.NotifyPropertyChanged();
        }
    }

    public int SiteID {
        get => this._mSiteID;
        set {
            if (this._mSiteID == value) {
                return;
            }

            this._mSiteID = value;
            this.NotifyPropertyChanged();
        }
    }

    public TrailerConfigurationType TrailerConfigurationTypeID {
        get => this._mTrailerConfigurationTypeID;
        set {
            if (this._mTrailerConfigurationTypeID == value) {
                return;
            }

            this._mTrailerConfigurationTypeID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int? HandlerID {
        get => this._mHandlerID;
        set {
            if (this._mHandlerID == value) {
                return;
            }

            this._mHandlerID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int? HandlerInformationID {
        get => this._mHandlerInformationID;
        set {
            if (this._mHandlerInformationID == value) {
                return;
            }

            this._mHandlerInformationID = value;
            this.NotifyPropertyChanged();
        }
    }

    public ProductType PreferredRunProductTypeID {
        get => this._mPreferredRunProductTypeID;
        set {
            if (this._mPreferredRunProductTypeID == value) {
                return;
            }

            this._mPreferredRunProductTypeID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int? ContractID {
        get => this._mContractID;
        set {
            if (this._mContractID == value) {
                return;
            }

            this._mContractID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int DeliveryDriverID {
        get => this._mDeliveryDriverID;
        set {
            if (this._mDeliveryDriverID == value) {
                return;
            }

            this._mDeliveryDriverID = value;
            this.NotifyPropertyChanged();
        }
    }

    public int DeliveryTruckID {
        get => this._mDeliveryTruckID;
        set {
            if (this._mDeliveryTruckID == value) {
                return;
            }

            this._mDeliveryTruckID = value;
            this.NotifyPropertyChanged();
        }
    }

    public DateTimeOffset DeliveryDateTime {
        get => this._mDeliveryDateTime;
        set {
            if (this._mDeliveryDateTime == value) {
                return;
            }

            this._mDeliveryDateTime = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Serialization of this property goes through DateOnlyJsonConverter instead of the
    /// serializer's default handling. The nullable type lets the date be absent.
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    public DateOnly? HarvestDate {
        get => this._mHarvestDate;
        set {
            if (this._mHarvestDate == value) {
                return;
            }

            this._mHarvestDate = value;
            this.NotifyPropertyChanged();
        }
    }

    public string BillOfLadingNumber {
        get => this._mBillOfLadingNumber;
        set {
            // String == compares contents, so assigning an equal but separate string instance
            // raises no notification.
            if (this._mBillOfLadingNumber == value) {
                return;
            }

            this._mBillOfLadingNumber = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsEndOfLot {
        get => this._mIsEndOfLot;
        set {
            if (this._mIsEndOfLot == value) {
                return;
            }

            this._mIsEndOfLot = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Checks stop at the first failure, so only one error is reported at a time. For example, with
    /// DeliveryDriverID 0 and a ContractID set but no HandlerID, the missing-input error is
    /// returned and the contract rule is never reached.
    /// </summary>
    protected override ValidationError ValidateTagModelInternal() {
        // A driver or truck ID of 0, or a product type of Invalid, counts as missing input.
        // CropYear, SiteID and the remaining values are not checked here.
        if (this.DeliveryDriverID == 0 || 
            this.DeliveryTruckID == 0 || 
            this.PreferredRunProductTypeID == ProductType.Invalid) {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        
        // A contract may only be chosen together with a handler. A handler without a contract, or
        // neither of them, passes this rule.
        if (this.HandlerID == null && this.ContractID != null) {
            return new ValidationError(BriteLor.Properties.Strings.ErrorContractSelectedWithoutHandler);
        }

        // Base validation runs only after both local rules pass.
        return base.ValidateTagModelInternal();
    }

}
