/*
 * A receipt for one receiver type, whether it needs a signature, and its text lines.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

public class ReceiptModel
{
    public ReceiptReceiverTypes ReceiverType { get; set; }
    public bool NeedsSignature { get; set; }
    public List<ReceiptTextModel> ReceiptTexts { get; set; } = null!;
}
