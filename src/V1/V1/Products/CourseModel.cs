/*
 * Identifies a course by its Guid, display name and short code.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Products
{
    public class CourseModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
