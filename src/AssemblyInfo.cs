using System.Runtime.InteropServices;

[assembly: Guid("5d495b61-5d35-45f1-8ac0-0b4653a8ce70")]
