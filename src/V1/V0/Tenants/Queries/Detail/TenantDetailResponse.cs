/*
 * Tenant detail response read by TenantConnector.GetTenantAsync, holding the tenant's outlets as
 * summary entries and a single admin record. Outlets here carry Location as plain text, unlike the
 * structured AddressModel used elsewhere.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Queries.Detail
{
    public class AdminModel
    {
        public Guid Id { get; set; }
        public string OwnerEmail { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class OutletModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string BusinessNumber { get; set; }
        public Guid? LogoId { get; set; }
    }

    public class TenantDetailResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The response carries two separate currency strings: CurrencyCode here and Currency
        /// further down.
        /// </summary>
        public string CurrencyCode { get; set; }
        public bool IsEnabled { get; set; }
        public DateTime Created { get; set; }
        public List<OutletModel> Outlets { get; set; }
        public AdminModel Admin { get; set; }
        public bool HasFlexibleTaxRate { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// The property shares its name with its type ShareableTypes. Inside this class the bare
        /// name binds to the property where a value is expected and to the type where a type is
        /// expected.
        /// </summary>
        public ShareableTypes ShareableTypes { get; set; }
        public bool UseCentralControlUnit { get; set; }
        /// <summary>
        /// Email template identifiers are strings, not Guids; each one is set independently and may
        /// be null.
        /// </summary>
        public string OrderReceiptEmailTemplateId { get; set; }
        public string PaymentFailedEmailTemplateId { get; set; }
        public string RefundSuccessEmailTemplateId { get; set; }
        public string OrderReceiptCopyEmailTemplateId { get; set; }
        public string InvoicingIntegrationFailedEmailTemplateId { get; set; }
        public string InvoicingIntegrationFailedSupportEmailTemplateId { get; set; }
        public string AutomateZReportEmailEmailTemplateId { get; set; }
        public string CompanyOrderWebInvoicingPendingEmailTemplateId { get; set; }
        public string CompanyOrderWebInvoicingApprovedEmailTemplateId { get; set; }
        public string CompanyApprovedWithoutAOWSignUpEmailTemplateId { get; set; }
        public string RevenueSummaryEmailEmailTemplateId { get; set; }
        public string GiftCardShareEmailTemplateId { get; set; }
    }
}
