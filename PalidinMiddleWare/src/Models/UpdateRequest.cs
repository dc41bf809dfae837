/*
 * Carries a unit Guid and its current version string.
 */
using System;
using LiteDB;
using PalidinResources.Models;

namespace PalidinMiddleWare.Models
{
    public class UpdateRequest
    {
        public Guid UnitId { get; set; }
        public string CurrentVersion { get; set; }
    }

}
