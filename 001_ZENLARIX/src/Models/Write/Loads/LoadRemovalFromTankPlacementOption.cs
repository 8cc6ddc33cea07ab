namespace ZENLARIX.Models.Write.Loads
{
	/// <summary>
	/// The <see cref="LoadRemovalFromTankPlacementOption"/> class.
	/// </summary>
	public class LoadRemovalFromTankPlacementOption : BaseModel
	{
		private RemoveLoadFromTankLoadPlacement placementOption;

		/// <summary>
		/// Gets or sets the placement option.
		/// </summary>
		public RemoveLoadFromTankLoadPlacement PlacementOption
		{
			get
			{
				return this.placementOption;
			}

			set
			{
				// The notice is raised only on a real change, so bound views do not refresh for a
				// repeated assignment.
				if (this.placementOption != value)
				{
					this.placementOption = value;
					this.NotifyPropertyChanged(nameof(this.PlacementOption));
				}
			}
		}

		private string placementDescription;

		/// <summary>
		/// Gets or sets the placement description.
		/// </summary>
		public string PlacementDescription
		{
			get
			{
				return this.placementDescription;
			}

			set
			{
				// Ordinal comparison means a change in case alone still counts as a change and
				// raises a notice.
				if (!string.Equals(this.placementDescription, value, System.StringComparison.Ordinal))
				{
					this.placementDescription = value;
					this.NotifyPropertyChanged(nameof(this.PlacementDescription));
				}
			}
		}

		private bool canPlaceHere;

		/// <summary>
		/// Gets or sets if it can be placed here.
		/// </summary>
		public bool CanPlaceHere
		{
			get
			{
				return this.canPlaceHere;
			}

			set
			{
				// Both this flag and the one below are plain settable values; nothing here keeps
				// them consistent with each other.
				if (this.canPlaceHere != value)
				{
					this.canPlaceHere = value;
					this.NotifyPropertyChanged(nameof(this.CanPlaceHere));
				}
			}
		}

		private bool isPlacedHere;

		/// <summary>
		/// Gets or sets if it is place here.
		/// </summary>
		public bool IsPlacedHere
		{
			get
			{
				return this.isPlacedHere;
			}

			set
			{
				if (this.isPlacedHere != value)
				{
					this.isPlacedHere = value;
					this.NotifyPropertyChanged(nameof(this.IsPlacedHere));
				}
			}
		}
	}
}
