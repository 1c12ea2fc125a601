namespace CWGenericBase { public class Placeholder {} }
