/*
 * Holds the weighing side of a load: trailer configuration, tare references for the truck and
 * trailers, gross, tare and net pounds, weight certificate details, and the receiving driver,
 * truck and trailers. Every property setter compares the incoming value with the stored one and
 * calls NotifyPropertyChanged only on a real change. ValidateModelInternal checks the weights
 * first and the required receiving inputs second, returning the first ValidationError it meets.
 * When all of them pass, it returns whatever the base EditableModel validation returns. The three
 * weights are stored side by side, and the class does not calculate any of them itself.
 */
namespace ZENLARIX.Models.Write.Loads;

public class LoadWeightData : EditableModel {

    /// <summary>
    /// Non-nullable ints start at 0, which validation reads as missing for the receiving driver and
    /// truck. The nullable tare, certificate, carrier and rear-trailer IDs start as null.
    /// </summary>
    private int _mID;
    private int _mCropYear;
    private TrailerConfigurationType _mTrailerConfigurationTypeID;
    private int? _mSplitRearTrailerLoadID;
    private int? _mTruckVehicleTareID;
    private int? _mFrontTrailerVehicleTareID;
    private int? _mRearTrailerVehicleTareID;
    /// <summary>
    /// Weights are nullable decimals in pounds. A null weight makes every comparison in
    /// ValidateModelInternal false, so an absent weight passes the weight checks rather than
    /// failing them.
    /// </summary>
    private decimal? _mGrossWeightLbs;
    private decimal? _mTareWeightLbs;
    private decimal? _mNetWeightLbs;
    private bool _mIsManualWeightEntry;
    private int? _mWeightCertID;
    private string _mWeightCertNumber;
    private WeightCertMode? _mWeightCertMode;
    private bool _mIsEnteringManualWeightCertificate;
    private string _mManualWeightCertificateNumber;
    private string _mLoadIdentifier;
    private int? _mDeliveryCarrierID;
    private int _mReceivingDriverID;
    private int _mReceivingTruckID;
    private int _mReceivingFrontTrailerID;
    private int? _mReceivingRearTrailerID;

    /// <summary>
    /// Same equality guard as every setter here: reassigning the current ID, including 0, raises no
    /// notification.
    /// </summary>
    public int ID {
        get => this._mID;
        set {
            if (this._mID == value) {
                return;
            }

            this._mID = value;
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
    
    public int? SplitRearTrailerLoadID {
        get => this._mSplitRearTrailerLoadID;
        set {
            if (this._mSplitRearTrailerLoadID == value) {
                return;
            }

            this._mSplitRearTrailerLoadID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int? TruckVehicleTareID {
        get => this._mTruckVehicleTareID;
        set {
            if (this._mTruckVehicleTareID == value) {
                return;
            }

            this._mTruckVehicleTareID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int? FrontTrailerVehicleTareID {
        get => this._mFrontTrailerVehicleTareID;
        set {
            if (this._mFrontTrailerVehicleTareID == value) {
                return;
            }

            this._mFrontTrailerVehicleTareID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int? RearTrailerVehicleTareID {
        get => this._mRearTrailerVehicleTareID;
        set {
            if (this._mRearTrailerVehicleTareID == value) {
                return;
            }

            this._mRearTrailerVehicleTareID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public decimal? GrossWeightLbs {
        get => this._mGrossWeightLbs;
        set {
            if (this._mGrossWeightLbs == value) {
                return;
            }

            this._mGrossWeightLbs = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public decimal? TareWeightLbs {
        get => this._mTareWeightLbs;
        set {
            if (this._mTareWeightLbs == value) {
                return;
            }

            this._mTareWeightLbs = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public decimal? NetWeightLbs {
        get => this._mNetWeightLbs;
        set {
            if (this._mNetWeightLbs == value) {
                return;
            }

            this._mNetWeightLbs = value;
            this.NotifyPropertyChanged();
        }
    }
    
    /// <summary>
    /// IsManualWeightEntry and IsEnteringManualWeightCertificate are plain flags. Setting them
    /// changes no other property and does not alter which validation rules run.
    /// </summary>
    public bool IsManualWeightEntry {
        get => this._mIsManualWeightEntry;
        set {
            if (this._mIsManualWeightEntry == value) {
                return;
            }

            this._mIsManualWeightEntry = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int? WeightCertID {
        get => this._mWeightCertID;
        set {
            if (this._mWeightCertID == value) {
                return;
            }

            this._mWeightCertID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public string WeightCertNumber {
        get => this._mWeightCertNumber;
        set {
            if (this._mWeightCertNumber == value) {
                return;
            }

            this._mWeightCertNumber = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public WeightCertMode? WeightCertMode {
        get => this._mWeightCertMode;
        set {
            if (this._mWeightCertMode == value) {
                return;
            }

            this._mWeightCertMode = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public bool IsEnteringManualWeightCertificate {
        get => this._mIsEnteringManualWeightCertificate;
        set {
            if (this._mIsEnteringManualWeightCertificate == value) {
                return;
            }

            this._mIsEnteringManualWeightCertificate = value;
            this.NotifyPropertyChanged();
        }
    }
    
    /// <summary>
    /// WeightCertNumber and ManualWeightCertificateNumber are stored independently. Nothing in this
    /// class copies one into the other or requires either to be filled.
    /// </summary>
    public string ManualWeightCertificateNumber {
        get => this._mManualWeightCertificateNumber;
        set {
            if (this._mManualWeightCertificateNumber == value) {
                return;
            }

            this._mManualWeightCertificateNumber = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public string LoadIdentifier {
        get => this._mLoadIdentifier;
        set {
            if (this._mLoadIdentifier == value) {
                return;
            }

            this._mLoadIdentifier = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int? DeliveryCarrierID {
        get => this._mDeliveryCarrierID;
        set {
            if (this._mDeliveryCarrierID == value) {
                return;
            }

            this._mDeliveryCarrierID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int ReceivingDriverID {
        get => this._mReceivingDriverID;
        set {
            if (this._mReceivingDriverID == value) {
                return;
            }

            this._mReceivingDriverID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int ReceivingTruckID {
        get => this._mReceivingTruckID;
        set {
            if (this._mReceivingTruckID == value) {
                return;
            }

            this._mReceivingTruckID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int ReceivingFrontTrailerID {
        get => this._mReceivingFrontTrailerID;
        set {
            if (this._mReceivingFrontTrailerID == value) {
                return;
            }

            this._mReceivingFrontTrailerID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    public int? ReceivingRearTrailerID {
        get => this._mReceivingRearTrailerID;
        set {
            if (this._mReceivingRearTrailerID == value) {
                return;
            }

            this._mReceivingRearTrailerID = value;
            this.NotifyPropertyChanged();
        }
    }
    
    /// <summary>
    /// Rules run in a fixed order and the first failure wins, so weight errors take precedence over
    /// missing receiving inputs. For example, a load with GrossWeightLbs 0 and ReceivingDriverID 0
    /// reports ErrorInvalidWeight, not the missing-input error.
    /// </summary>
    protected override ValidationError ValidateModelInternal() {
        // Gross must be strictly positive: 0 or -10 fail and 0.5 passes. Null is not caught,
        // because the lifted comparison yields false.
        if (this.GrossWeightLbs <= 0) {
            return new ValidationError(BriteLor.Properties.Strings.ErrorInvalidWeight);
        }

        // Tare may range from 0 to 80,000 pounds inclusive. A tare of 80,000 passes, while
        // 80,000.5 or -1 fail with the same invalid-weight message used for gross.
        if (this.TareWeightLbs < 0 || this.TareWeightLbs > 80_000) {
            return new ValidationError(BriteLor.Properties.Strings.ErrorInvalidWeight);
        }

        // Net gets its own message and may be exactly 0; only a negative value such as -250 fails.
        if (this.NetWeightLbs < 0) {
            return new ValidationError(BriteLor.Properties.Strings.ErrorNetWeightInvalid);
        }
        
        // Receiving driver and truck must be non-zero, and LoadIdentifier must contain at least
        // one non-whitespace character, so null, empty and spaces-only identifiers all fail.
        // ReceivingFrontTrailerID and ReceivingRearTrailerID are not part of this check.
        if (this.ReceivingDriverID == 0 ||
            this.ReceivingTruckID == 0 ||
            string.IsNullOrWhiteSpace(this.LoadIdentifier)) {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }

        // Base validation is reached only when every weight and receiving rule above has passed.
        return base.ValidateModelInternal();
    }

}
