namespace GalneRa{internal partial class ClassWord{}}
