namespace Weltetor.Wildcat.Core.SDK.V1
{
    [Flags]
    public enum AutoModes
    {
        Normal = 0,
        AutoAccept = 1,
        PreOrder = 2,

        /// <summary>
        /// All equals AutoAccept | PreOrder (3). Widen it when a flag is added.
        /// </summary>
        All = 3,
    }

    /// <summary>
    /// Received is 7 but is declared between Processing and Authorized, so ordering by value
    /// differs from declaration order. Negative values are the failure states.
    /// </summary>
    public enum CheckoutStatuses
    {
        /// <summary>
        /// Ends the checkout
        /// </summary>
        Error = -2,

        /// <summary>
        /// Cancel the checkout
        /// </summary>
        Canceled = -1,
        Created = 0,

        /// <summary>
        /// Checkout contains the products and validated by POS
        /// </summary>
        Ready = 1,
        Processing = 2,

        /// <summary>
        /// Checkout submitted
        /// </summary>
        Received = 7,
        Authorized = 3,
        Captured = 4,

        /// <summary>
        /// Tickets are being prepared
        /// </summary>
        InProgress = 5,

        /// <summary>
        /// All tickets are in ready status
        /// </summary>
        Done = 6,

        /// <summary>
        /// Ticket status in NotificationOnly is online order, fulfill it later
        /// </summary>
        ReadyToCollect = 8,
    }

    public enum PrintTypes
    {
        SubTicket = 1
    }

    /// <summary>
    /// These values are bitflags can be combined and used simultaneously
    /// </summary>
    [Flags]
    public enum ShareableTypes
    {
        None = 0,
        Product = 1,
        Ingredient = 2,
        AddOnGroup = 4,
        /// <summary>
        /// Each member must be a distinct power of two for combining; the next one is 16.
        /// </summary>
        MenuTree = 8,
    }

    public enum ModificationTypes
    {
        Ingredients,
        Preparation
    }

    public enum DiscountTypes
    {
        Percentage = 0,
    }

    public enum UnitTypes
    {
        Pieces, //Integer Piece = 1
        Weight, //Decimal (2) Kg = 1000g
        Volume, //Decimal (3) l = 1000ml
    }

    public enum ServiceTimeKinds
    {
        AsSoonAsPossible = 0,
        AtSpecifiedTime = 1,
    }

    [Flags]
    public enum DayOfWeekTypes
    {
        None = 0,

        /// <summary>
        /// Monday is bit 1, unlike System.DayOfWeek where Sunday is 0. Convert between them
        /// explicitly rather than casting.
        /// </summary>
        Monday = 1 << 0,    // 1
        Tuesday = 1 << 1,   // 2
        Wednesday = 1 << 2, // 4
        Thursday = 1 << 3,  // 8
        Friday = 1 << 4,    // 16
        Saturday = 1 << 5,  // 32
        Sunday = 1 << 6,    // 64

        Workdays = Monday | Tuesday | Wednesday | Thursday | Friday,
        Weekend = Saturday | Sunday,
        All = Monday | Tuesday | Wednesday | Thursday | Friday | Saturday | Sunday
    }

    public enum TaxTypes
    {
        VAT = 1, // Value Added Tax
        SalesTax = 2,
    }

    /// <summary>
    /// Numbering starts at 1, so default(SystemVisibility), 0, matches no member.
    /// </summary>
    public enum SystemVisibility
    {
        Pos = 1,
        MobilePos = 2,
        Express = 3,
        OrderApp = 4,
        OrderWeb = 5
    }

    [Flags]
    public enum OrderFormats
    {
        None = 0,

        EatIn = 1 << 0,     // 0001
        TakeAway = 1 << 1,  // 0010
        TableOrder = 1 << 2,// 0100
        Delivery = 1 << 3,  // 1000
        DriveThru = 1 << 4, // 10000

        /// <summary>
        /// All is 31 (binary 11111). Extend it when a format is added.
        /// </summary>
        All = EatIn | TakeAway | TableOrder | Delivery | DriveThru
    }

    /// <summary>
    /// Values are implicit from 0, so default(TicketStatuses) is Accepted. InProgress is 1 and Done
    /// is 2 here, but 5 and 6 in CheckoutStatuses, so never cast between the two.
    /// </summary>
    public enum TicketStatuses
    {
        /// <summary>
        /// Confirmed by POS
        /// </summary>
        Accepted,

        /// <summary>
        /// Tickets are being prepared
        /// </summary>
        InProgress,
        /// <summary>
        /// Product completed
        /// </summary>
        Done,

        /// <summary>
        /// Canceled by POS or requested by Aggregator
        /// </summary>
        Canceled,
    }

    public enum OrderRefundStatuses
    {
        NotRefunded,
        PartlyRefunded,
        Refunded
    }

    public enum OrderPaymentStatuses
    {
        Completed,
        RefundPending,
        Refunded,
        Error
    }

    public enum PaymentMethodType
    {
        None,
        Custom,
        Order,
        Cash,
        Rounding
    }

    /// <summary>
    /// Defines whether the products of the aggregate for this terminal are available
    /// for sale per every of the outlets of the terminal's salesArea, or for only specific 
    /// single representing outlet for each saleArea
    /// </summary>
    public enum ProductShareTypes
    {
        Standard = 0, // Belongs to Standard SharedType
        OutletSpecific = 1 // Belongs to Commission SharedType
    }

    public enum SalesLocationTypes
    {
        Table = 1,
        Pos = 2
    }

    public enum UserTypes
    {
        Admin = 1,
        Staff = 2
    }

    public enum ReduceAmoutOn
    {
        Cash,
        TipPayment
    }

    public enum ShowTipAs
    {
        AddedToPaymentAmount,
        SeperateTipPayment
    }
}
