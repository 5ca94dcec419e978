/*
 * EmployeeWrapper mirrors EmployeeDTO through properties with matching names. The test checks that
 * the base constructor fills them, HasChanged notices an edit, UndoAll restores the value, and
 * Save writes it back to the DTO.
 */
using Druid.MVVM.WPF.Wrappers;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UI.Tests
{
    /// <summary>
    /// Wrappers show and edit a DTO through their own like-named properties: filled from the DTO,
    /// written back by Save, compared by HasChanged and restored by UndoAll.
    /// </summary>
    [TestClass]
    public class WrapperBaseTests
    {
        public class EmployeeDTO
        {
            public int Reference { get; set; }
            public string Surname { get; set; }
        }

        private class EmployeeWrapper : WrapperBase<EmployeeDTO>
        {
            private string _surname;

            public EmployeeWrapper(EmployeeDTO dto) : base(dto)
            {
            }

            /// <summary>
            /// This property bypasses Set, yet it is filled from the DTO, so filling goes by
            /// property name.
            /// </summary>
            public int Reference { get; set; }

            public string Surname
            {
                get => _surname;
                set => Set(nameof(Surname), ref _surname, value);
            }
        }

        [TestMethod]
        public void Edits_are_detected_saved_to_the_dto_and_can_be_undone()
        {
            var dto = new EmployeeDTO { Reference = 42, Surname = "Smith" };
            var wrapper = new EmployeeWrapper(dto);
            Assert.AreEqual(42, wrapper.Reference);
            Assert.AreEqual("Smith", wrapper.Surname);
            Assert.IsFalse(wrapper.HasChanged);

            wrapper.Surname = "Jones";
            Assert.IsTrue(wrapper.HasChanged);
            // UndoAll returns Surname to the DTO's value.
            wrapper.UndoAll();
            Assert.AreEqual("Smith", wrapper.Surname);

            wrapper.Surname = "Jones";
            wrapper.Save();
            Assert.AreEqual("Jones", dto.Surname);
            // Save also makes the saved values the new baseline, so HasChanged is false again.
            Assert.IsFalse(wrapper.HasChanged);
        }
    }
}
